/*
 * Holds the values for a multiple-sale firearm report as a flat model, where every property of the
 * outer class carries a PdfKey attribute that names one form field under the same root and page
 * arguments. The properties cover business details, six numbered firearm slots for each of seven
 * firearm attributes, transferee details, agency forwarding data and the employee block. All of
 * them are plain strings or booleans with no validation, so dates and other values keep whatever
 * text the caller supplies. A test path fills the firearm slots: TestFillAllFields builds six Data
 * rows, and UpdateTestModel copies them onto the numbered properties by reflection. It finds each
 * property by its name prefix and reads its slot number from the name's suffix.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using BRIVALIN.e4473Form.Data.Models;

namespace BRIVALIN.e4473Form.Data.Models
{
    /// <summary>
    /// The form keeps each column of each firearm row as its own field, so the properties ending in
    /// 1 to 6 stand for six firearm rows. UpdateTestModel parses that numeric suffix to find the
    /// row, so these names must end in digits alone.
    /// </summary>
    public class Form3310_4Model:AbstractBaseModel
    {
        #region Section: Information about business

        /// <summary>
        /// The date of the report
        /// </summary>
        [PdfKey("topmostSubform[0]", new string[] { "Page1[0]" }, "DateField1[0]", "Text")]
        public string DateOfReport { get; set; }

        /// <summary>
        /// Federal Fire Arm License number
        /// </summary>
        [PdfKey("topmostSubform[0]", new string[] { "Page1[0]" }, "FFLNumber[0]", "Text")]
        public string FederalFirearmsLicNumber { get; set; }

        /// <summary>
        /// Trade name, corporate name and address of gun-dealer
        /// </summary>
        [PdfKey("topmostSubform[0]", new string[] { "Page1[0]" }, "BusinessTradeNameAddress[0]", "Text")]
        public string TradeCorpNameAndAddress { get; set; }
        #endregion

        #region Section To Be Completed By the Transferor Detail Information
        /// <summary>
        /// The multiple sale of transferred firearms are connected to another multiple sale (yes or not)
        /// </summary>
        [PdfKey("topmostSubform[0]", new string[] { "Page1[0]" }, "CheckBoxYes1[0]", "CheckBox")]
        public bool IsFirearmsConnectedToAnotherMultiSaleYes { get; set; }

        /// <summary>
        /// The Yes and No answers are two separate booleans, each mapped to its own checkbox field.
        /// Nothing here ties them together, so setting one leaves the other as it was, and both may
        /// be true or both false.
        /// </summary>
        [PdfKey("topmostSubform[0]", new string[] { "Page1[0]" }, "CheckBoxNo1[0]", "CheckBox")]
        public bool IsFirearmsConnectedToAnotherMultiSaleNo { get; set; }
        
        /// <summary>
        /// The date of the previous sale of the firearms connected to this one
        /// </summary>
        [PdfKey("topmostSubform[0]", new string[] { "Page1[0]" }, "TextField1[0]", "Text")]
        
        public string FirearmsConnectToAnotherMultiSaleDate { get; set; }

        /// <summary>
        /// The gun show or event and address where the multiple sale occurs
        /// </summary>
        [PdfKey("topmostSubform[0]", new string[] { "Page1[0]" }, "SoldFirearms[0]", "Text")]
        
        public string GunShowOrEventAndAddressWhereFirearmsSold { get; set; }

        /// <summary>
        /// Type of Firearm #1
        /// </summary>
        [PdfKey("topmostSubform[0]", new string[] { "Page1[0]" }, "type1[0]", "Text")]
        public string FirearmType1 { get; set; }
        /// <summary>
        /// Type of Firearm #2
        /// </summary>
        [PdfKey("topmostSubform[0]", new string[] { "Page1[0]" }, "type2[0]", "Text")]
        public string FirearmType2 { get; set; }
        /// <summary>
        /// Type of Firearm #3
        /// </summary>
        [PdfKey("topmostSubform[0]", new string[] { "Page1[0]" }, "type3[0]", "Text")]
        public string FirearmType3 { get; set; }
        /// <summary>
        /// Type of Firearm #4
        /// </summary>
        [PdfKey("topmostSubform[0]", new string[] { "Page1[0]" }, "type4[0]", "Text")]
        public string FirearmType4 { get; set; }
        /// <summary>
        /// Type of Firearm #5
        /// </summary>
        [PdfKey("topmostSubform[0]", new string[] { "Page1[0]" }, "type5[0]", "Text")]
        public string FirearmType5 { get; set; }
        /// <summary>
        /// Type of Firearm #6
        /// </summary>
        [PdfKey("topmostSubform[0]", new string[] { "Page1[0]" }, "type6[0]", "Text")]
        public string FirearmType6 { get; set; }


        /// <summary>
        /// Serial Number of Firearm #1
        /// </summary>
        [PdfKey("topmostSubform[0]", new string[] { "Page1[0]" }, "serialnumber1[0]", "Text")]
        public string FirearmSerialNumber1 { get; set; }
        /// <summary>
        /// Serial Number of Firearm #2
        /// </summary>
        [PdfKey("topmostSubform[0]", new string[] { "Page1[0]" }, "serialnumber2[0]", "Text")]
        public string FirearmSerialNumber2 { get; set; }
        /// <summary>
        /// Serial Number of Firearm #3
        /// </summary>
        [PdfKey("topmostSubform[0]", new string[] { "Page1[0]" }, "serialnumber3[0]", "Text")]
        public string FirearmSerialNumber3 { get; set; }
        /// <summary>
        /// Serial Number of Firearm #4
        /// </summary>
        [PdfKey("topmostSubform[0]", new string[] { "Page1[0]" }, "serialnumber4[0]", "Text")]
        public string FirearmSerialNumber4 { get; set; }
        /// <summary>
        /// Serial Number of Firearm #5
        /// </summary>
        [PdfKey("topmostSubform[0]", new string[] { "Page1[0]" }, "serialnumber5[0]", "Text")]
        public string FirearmSerialNumber5 { get; set; }
        /// <summary>
        /// Serial Number of Firearm #6
        /// </summary>
        [PdfKey("topmostSubform[0]", new string[] { "Page1[0]" }, "serialnumber6[0]", "Text")]
        public string FirearmSerialNumber6 { get; set; }


        /// <summary>
        /// Manufacturer of Firearm #1
        /// </summary>
        [PdfKey("topmostSubform[0]", new string[] { "Page1[0]" }, "manufacturer1[0]", "Text")]
        public string FirearmManufacturer1 { get; set; }
        /// <summary>
        /// Manufacturer of Firearm #2
        /// </summary>
        [PdfKey("topmostSubform[0]", new string[] { "Page1[0]" }, "manufacturer2[0]", "Text")]
        public string FirearmManufacturer2 { get; set; }
        /// <summary>
        /// Manufacturer of Firearm #3
        /// </summary>
        [PdfKey("topmostSubform[0]", new string[] { "Page1[0]" }, "manufacturer3[0]", "Text")]
        public string FirearmManufacturer3 { get; set; }
        /// <summary>
        /// Manufacturer of Firearm #4
        /// </summary>
        [PdfKey("topmostSubform[0]", new string[] { "Page1[0]" }, "manufacturer4[0]", "Text")]
        public string FirearmManufacturer4 { get; set; }
        /// <summary>
        /// Manufacturer of Firearm #5
        /// </summary>
        [PdfKey("topmostSubform[0]", new string[] { "Page1[0]" }, "manufacturer5[0]", "Text")]
        public string FirearmManufacturer5 { get; set; }
        /// <summary>
        /// Manufacturer of Firearm #6
        /// </summary>
        [PdfKey("topmostSubform[0]", new string[] { "Page1[0]" }, "manufacturer6[0]", "Text")]
        public string FirearmManufacturer6 { get; set; }

        /// <summary>
        /// Model of Firearm #1
        /// </summary>
        [PdfKey("topmostSubform[0]", new string[] { "Page1[0]" }, "Model1[0]", "Text")]
        public string FirearmModel1 { get; set; }
        /// <summary>
        /// Model of Firearm #2
        /// </summary>
        [PdfKey("topmostSubform[0]", new string[] { "Page1[0]" }, "Model2[0]", "Text")]
        public string FirearmModel2 { get; set; }
        /// <summary>
        /// Model of Firearm #3
        /// </summary>
        [PdfKey("topmostSubform[0]", new string[] { "Page1[0]" }, "Model3[0]", "Text")]
        public string FirearmModel3 { get; set; }
        /// <summary>
        /// Model of Firearm #4
        /// </summary>
        [PdfKey("topmostSubform[0]", new string[] { "Page1[0]" }, "Model4[0]", "Text")]
        public string FirearmModel4 { get; set; }
        /// <summary>
        /// Model of Firearm #5
        /// </summary>
        [PdfKey("topmostSubform[0]", new string[] { "Page1[0]" }, "Model5[0]", "Text")]
        public string FirearmModel5 { get; set; }
        /// <summary>
        /// Model of Firearm #6
        /// </summary>
        [PdfKey("topmostSubform[0]", new string[] { "Page1[0]" }, "Model6[0]", "Text")]
        public string FirearmModel6 { get; set; }


        /// <summary>
        /// Importer of Firearm #1
        /// </summary>
        [PdfKey("topmostSubform[0]", new string[] { "Page1[0]" }, "Importer1[0]", "Text")]
        public string FirearmImporter1 { get; set; }
        /// <summary>
        /// Importer of Firearm #2
        /// </summary>
        [PdfKey("topmostSubform[0]", new string[] { "Page1[0]" }, "Importer2[0]", "Text")]
        public string FirearmImporter2 { get; set; }
        /// <summary>
        /// Importer of Firearm #3
        /// </summary>
        [PdfKey("topmostSubform[0]", new string[] { "Page1[0]" }, "Importer3[0]", "Text")]
        public string FirearmImporter3 { get; set; }
        /// <summary>
        /// Importer of Firearm #4
        /// </summary>
        [PdfKey("topmostSubform[0]", new string[] { "Page1[0]" }, "Importer4[0]", "Text")]
        public string FirearmImporter4 { get; set; }
        /// <summary>
        /// Importer of Firearm #5
        /// </summary>
        [PdfKey("topmostSubform[0]", new string[] { "Page1[0]" }, "Importer5[0]", "Text")]
        public string FirearmImporter5 { get; set; }
        /// <summary>
        /// Importer of Firearm #6
        /// </summary>
        [PdfKey("topmostSubform[0]", new string[] { "Page1[0]" }, "Importer6[0]", "Text")]
        public string FirearmImporter6 { get; set; }
        /// <summary>
        /// Caliber of Firearm #1
        /// </summary>
        [PdfKey("topmostSubform[0]", new string[] { "Page1[0]" }, "Caliber1[0]", "Text")]
        public string FirearmCaliber1 { get; set; }
        /// <summary>
        /// Caliber of Firearm #2
        /// </summary>
        [PdfKey("topmostSubform[0]", new string[] { "Page1[0]" }, "Caliber2[0]", "Text")]
        public string FirearmCaliber2 { get; set; }
        /// <summary>
        /// Caliber of Firearm #3
        /// </summary>
        [PdfKey("topmostSubform[0]", new string[] { "Page1[0]" }, "Caliber3[0]", "Text")]
        public string FirearmCaliber3 { get; set; }
        /// <summary>
        /// Caliber of Firearm #4
        /// </summary>
        [PdfKey("topmostSubform[0]", new string[] { "Page1[0]" }, "Caliber4[0]", "Text")]
        public string FirearmCaliber4 { get; set; }
        /// <summary>
        /// Caliber of Firearm #5
        /// </summary>
        [PdfKey("topmostSubform[0]", new string[] { "Page1[0]" }, "Caliber5[0]", "Text")]
        public string FirearmCaliber5 { get; set; }
        /// <summary>
        /// Caliber of Firearm #6
        /// </summary>
        [PdfKey("topmostSubform[0]", new string[] { "Page1[0]" }, "Caliber6[0]", "Text")]
        public string FirearmCaliber6 { get; set; }


        /// <summary>
        /// Transfer date of Firearm #1
        /// </summary>
        [PdfKey("topmostSubform[0]", new string[] { "Page1[0]" }, "Transferdate1[0]", "Text")]
        public string FirearmTransferDate1 { get; set; }
        /// <summary>
        /// Transfer date of Firearm #2
        /// </summary>
        [PdfKey("topmostSubform[0]", new string[] { "Page1[0]" }, "Transferdate2[0]", "Text")]
        public string FirearmTransferDate2 { get; set; }
        /// <summary>
        /// Transfer date of Firearm #3
        /// </summary>
        [PdfKey("topmostSubform[0]", new string[] { "Page1[0]" }, "Transferdate3[0]", "Text")]
        public string FirearmTransferDate3 { get; set; }
        /// <summary>
        /// Transfer date of Firearm #4
        /// </summary>
        [PdfKey("topmostSubform[0]", new string[] { "Page1[0]" }, "Transferdate4[0]", "Text")]
        public string FirearmTransferDate4 { get; set; }
        /// <summary>
        /// Transfer date of Firearm #5
        /// </summary>
        [PdfKey("topmostSubform[0]", new string[] { "Page1[0]" }, "Transferdate5[0]", "Text")]
        public string FirearmTransferDate5 { get; set; }
        /// <summary>
        /// Transfer date of Firearm #6
        /// </summary>
        [PdfKey("topmostSubform[0]", new string[] { "Page1[0]" }, "Transferdate6[0]", "Text")]
        public string FirearmTransferDate6 { get; set; }
        #endregion

        #region Section Details About Transferee
        /// <summary>
        /// Each transferee property below maps, through the attribute's third argument, to one
        /// field on the same page as the firearm rows.
        /// </summary>
        [PdfKey("topmostSubform[0]", new string[] { "Page1[0]" }, "TransfereeName[0]", "Text")]
        public string TransfereeFullName { get; set; }

        [PdfKey("topmostSubform[0]", new string[] { "Page1[0]" }, "ResidenceAddress[0]", "Text")]
        public string ResidenceFullAddress { get; set; }

        /// <summary>
        /// Sex is a text field, not a checkbox, so the caller's string is stored unchanged.
        /// </summary>
        [PdfKey("topmostSubform[0]", new string[] { "Page1[0]" }, "Sex[0]", "Text")]
        public string Sex { get; set; }
        /// <summary>
        /// Ethnicity is held as two independent booleans, in the same way as the Yes/No pair above,
        /// so nothing stops both being set.
        /// </summary>
        [PdfKey("topmostSubform[0]", new string[] { "Page1[0]" }, "EthnicityCheckBox1[0]", "CheckBox")]
        public bool IsHispanicOrLatino { get; set; }
        [PdfKey("topmostSubform[0]", new string[] { "Page1[0]" }, "EthnicityCheckBox2[0]", "CheckBox")]
        public bool IsNotHispanicOrLatino { get; set; }

        /// <summary>
        /// Race boxes are matched by field name, not by the order they are declared here. In
        /// declaration order the properties map to Racecheckbox1, 4, 2, 5 and 3, so any reordering
        /// or renumbering must keep each property paired with its own field name.
        /// </summary>
        [PdfKey("topmostSubform[0]", new string[] { "Page1[0]" }, "Racecheckbox1[0]", "CheckBox")]
        public bool IsAmericanIndianOrAlaskaNative { get; set; }
        [PdfKey("topmostSubform[0]", new string[] { "Page1[0]" }, "Racecheckbox4[0]", "CheckBox")]
        public bool IsAsian { get; set; }
        [PdfKey("topmostSubform[0]", new string[] { "Page1[0]" }, "Racecheckbox2[0]", "CheckBox")]
        public bool IsAfricanAmericanOrBlack { get; set; }
        [PdfKey("topmostSubform[0]", new string[] { "Page1[0]" }, "Racecheckbox5[0]", "CheckBox")]
        public bool IsNativeHawaiianOrOtherPacificIslander { get; set; }
        [PdfKey("topmostSubform[0]", new string[] { "Page1[0]" }, "Racecheckbox3[0]", "CheckBox")]
        public bool IsWhite { get; set; }

        /// <summary>
        /// Identification number, type and issuing state are three separate text fields with no
        /// format enforced between them.
        /// </summary>
        [PdfKey("topmostSubform[0]", new string[] { "Page1[0]" }, "IdentificationNumber[0]", "Text")]
        public string IdentificationNumber { get; set; }

        [PdfKey("topmostSubform[0]", new string[] { "Page1[0]" }, "Identification[0]", "Text")]
        public string TypeOfIdentification { get; set; }

        [PdfKey("topmostSubform[0]", new string[] { "Page1[0]" }, "IDState[0]", "Text")]
        public string IdentificationState { get; set; }

        /// <summary>
        /// Date of birth maps to a generically named field (TextField2), as the previous-sale date
        /// does to TextField1, so the attribute is the only link between this property and its
        /// meaning. It is a string, so no date format is enforced.
        /// </summary>
        [PdfKey("topmostSubform[0]", new string[] { "Page1[0]" }, "TextField2[0]", "Text")]
        public string DateOfBirth { get; set; }

        [PdfKey("topmostSubform[0]", new string[] { "Page1[0]" }, "PlaceBirth[0]", "Text")]
        public string PlaceOfBirthFull { get; set; }
        #endregion

        #region Section Name And Address Of Licenseed Importer Manufacturer Or Dealer

        /// <summary>
        /// Business name and address go into one combined text field, so the caller formats both
        /// parts into a single string.
        /// </summary>
        [PdfKey("topmostSubform[0]", new string[] { "Page1[0]" }, "BusinessEntity[0]", "Text")]
        public string NameAndAddressBusinessEntity { get; set; }

        [PdfKey("topmostSubform[0]", new string[] { "Page1[0]" }, "AgencyName[0]", "Text")]
        public string ForwardingOfficalAgencyName { get; set; }

        /// <summary>
        /// The agency address is one combined text field, separate from the agency name above it.
        /// </summary>
        [PdfKey("topmostSubform[0]", new string[] { "Page1[0]" }, "Address2[0]", "Text")]
        public string ForwardingOfficalAgencyAddressFull { get; set; }

        /// <summary>
        /// Like DateOfBirth, this date uses a generic field name (TextField3) and is kept as text.
        /// </summary>
        [PdfKey("topmostSubform[0]", new string[] { "Page1[0]" }, "TextField3[0]", "Text")]
        public string DateCopyTwoForwardedToAgency { get; set; }
        #endregion

        #region Section Additional Information

        /// <summary>
        /// All additional information goes into one text field; any line breaks or layout come from
        /// the caller's string.
        /// </summary>
        [PdfKey("topmostSubform[0]", new string[] { "Page1[0]" }, "AdditionalInformation[0]", "Text")]
        public string FirearmsTransferAdditionalInformation { get; set; }
        #endregion

        #region Section Employee Name

        [PdfKey("topmostSubform[0]", new string[] { "Page1[0]" }, "EmployeeName[0]", "Text")]
        public string NameOfEmployeeFillingOutForm { get; set; }

        /// <summary>
        /// Date16 is the field that holds the employee's completion date, stored as text in
        /// whatever format the caller gives.
        /// </summary>
        [PdfKey("topmostSubform[0]", new string[] { "Page1[0]" }, "Date16[0]", "Text")]
        public string DateEmployeeFilledOutForm { get; set; }

        #endregion
        
        /// <summary>
        /// Holds the seven values of one firearm row. Its member names equal the prefixes of the
        /// numbered properties, which is why UpdateTestModel uses nameof(Data.X).Length as the
        /// number of characters to strip before the slot number.
        /// </summary>
        internal class Data
        {
            public string FirearmType { get; set; }
            public string FirearmSerialNumber { get; set; }
            public string FirearmManufacturer { get; set; }
            public string FirearmModel { get; set; }
            public string FirearmImporter { get; set; }
            public string FirearmCaliber { get; set; }
            public string FirearmTransferDate { get; set; }
        }

        #region Test Methods
        /// <summary>
        /// Fills every firearm slot with recognizable test text by building six rows numbered from
        /// 1 and handing them to UpdateTestModel. Properties outside the seven firearm groups are
        /// left as they were.
        /// </summary>
        public static void TestFillAllFields(Form3310_4Model model)
        {
            List<Data> testData = new List<Data>();
            // An offset of 1 makes the row numbers match the one-based property suffixes.
            var offset = 1;

            // Runs i from 1 to 6 inclusive (0+1 to 5+1), which gives exactly six rows, one per
            // slot.
            for (var i = 0 + offset; i <= 5 + offset; i++)
            {
                // Row i gets values tagged with i, so a filled form shows which slot each value
                // went to; for example, i = 3 gives "firearmSerial_3" and "model_3". The transfer
                // date is now plus 30 * i days (i = 2 gives 60 days ahead), written with
                // ToShortDateString and so in the current culture's short date format.
                var tmpVal = new Data()
                {
                    FirearmType = "firearmType_" + i,
                    FirearmSerialNumber = "firearmSerial_" + i,
                    FirearmManufacturer = "manufacturer_" + i,
                    FirearmImporter = "importer_" + i,
                    FirearmCaliber = "g_" + i,
                    FirearmModel = "model_" + i,
                    FirearmTransferDate = DateTime.Now.Add(TimeSpan.FromDays(30 * i)).ToShortDateString()
                };
                testData.Add(tmpVal);
            }

            // The list becomes an array in which position k holds row k + 1.
            UpdateTestModel(testData.ToArray(), model);

        }

        /// <summary>
        /// Copies row values onto the numbered properties by reflection, in one pass per attribute.
        /// Each pass selects the string properties whose name begins with the attribute's prefix,
        /// strips that prefix, parses the rest as the slot number and writes testData[slot - 1]
        /// when the slot is in range. Each property finds its row from its own name, so the order
        /// in which GetProperties returns the properties does not matter.
        /// </summary>
        private static void UpdateTestModel(Data[] testData, Form3310_4Model model)
        {
            // This must equal the offset used to number the rows in TestFillAllFields, so that
            // suffix 1 maps to array index 0.
            var offset = 1;

            #region Update Type
            // ToList is needed because ForEach is a method of List<T>, not a LINQ operator on the
            // filtered sequence.
            model.GetType().GetProperties()
                .Where(pi => pi.PropertyType==typeof(string)&& pi.Name.StartsWith("FirearmType")).ToList() 
                
                .ForEach(pi =>
                   {
                       // For FirearmType4, the prefix FirearmType is 11 characters long, leaving
                       // "4".
                       var firearmTypeStr = pi.Name.Substring(nameof(Data.FirearmType).Length);
                       // int.Parse throws FormatException when the remainder is not a number, so
                       // any string property whose name starts with FirearmType must end in digits
                       // alone.
                       var index = int.Parse(firearmTypeStr);

                       // Slots outside 1 through testData.Length are skipped. With a four-row
                       // array, for example, FirearmType5 and FirearmType6 keep their previous
                       // values.
                       if (index >= offset && index < testData.Length + offset)
                       {
                           // For example, slot 4 reads testData[3].
                           pi.SetValue(model, testData[index - offset].FirearmType);
                       }
                   });
            #endregion
            #region Update Model
            // The prefix check selects every string property starting with FirearmModel, and each
            // must end in a number for the parse below.
            model.GetType().GetProperties()
                .Where(pi => pi.PropertyType==typeof(string)&&pi.Name.StartsWith("FirearmModel")).ToList()
                
                .ForEach(pi =>
                   {
                       var firearmModelStr = pi.Name.Substring(nameof(Data.FirearmModel).Length);
                       var index = int.Parse(firearmModelStr);

                       if (index >= offset && index < testData.Length + offset)
                       {
                           pi.SetValue(model, testData[index - offset].FirearmModel);
                       }
                   });
            #endregion
            #region Update Serial
            // Same pattern for serial numbers. FirearmSerialNumber3 yields the suffix "3" and
            // index 3, so it is set to testData[2].FirearmSerialNumber, which is "firearmSerial_3"
            // when the rows come from TestFillAllFields.
            model.GetType().GetProperties()
                .Where(pi => pi.PropertyType == typeof(string) && pi.Name.StartsWith("FirearmSerialNumber")).ToList()
                .ForEach(pi =>
                {
                    
                    var firearmSerialNumberStr =
                        pi.Name.Substring(nameof(Data.FirearmSerialNumber).Length); // One-based-index
                    // Console.Write adds no line break, so successive trace entries run together
                    // on one line of console output.
                    Console.Write("FirearmSerialNumber:"+firearmSerialNumberStr);
                    var index = int.Parse(firearmSerialNumberStr);

                    if (index >= offset && index < testData.Length + offset)
                    {
                        pi.SetValue(model, testData[index - offset].FirearmSerialNumber);
                    }
                });
            #endregion
            #region Update Manufacturer
            // Same pattern for manufacturers; the prefix length comes from
            // nameof(Data.FirearmManufacturer).
            model.GetType().GetProperties()
                .Where(pi => pi.PropertyType==typeof(string)&& pi.Name.StartsWith("FirearmManufacturer")).ToList()
                .ForEach(pi =>
                   { 
                       var firearmManufacturerStr =
                           pi.Name.Substring(nameof(Data.FirearmManufacturer).Length);
                       var index = int.Parse(firearmManufacturerStr);

                       if (index >= offset && index < testData.Length + offset)
                       {
                           pi.SetValue(model, testData[index - offset].FirearmManufacturer);
                       }
                   });
            #endregion
            #region Update Importer
            // Same pattern for importers, with console tracing added inside the range check.
            model.GetType().GetProperties()
                .Where(pi => pi.PropertyType==typeof(string)&& pi.Name.StartsWith("FirearmImporter")).ToList()
                .ForEach(pi =>
                   {
                        var firearmImporterStr = pi.Name.Substring(nameof(Data.FirearmImporter).Length); // One-based-index
                       var index = int.Parse(firearmImporterStr);

                       if (index >= offset && index < testData.Length + offset)
                       {
                            // These calls print the property name, the incoming value and the
                            // value read back after the first write. The read-back uses ?. so that
                            // a null value prints as nothing instead of throwing.
                            Console.Write("pi name is:"+pi.Name);
                            Console.Write("----------the FirearmImporter read in is: "+ testData[index - offset].FirearmImporter);
                            pi.SetValue(model, testData[index - offset].FirearmImporter);
                            Console.Write(" pi.getValue is:"+pi.GetValue(model)?.ToString());
                            pi.SetValue(model, testData[index - offset].FirearmImporter);
                            
                       }
                   });
            #endregion
            #region Update Caliber
            // Same pattern for calibers. With TestFillAllFields data, FirearmCaliber6 becomes
            // "g_6".
            model.GetType().GetProperties()
                .Where(pi => pi.PropertyType==typeof(string)&& pi.Name.StartsWith("FirearmCaliber")).ToList()
                .ForEach(pi =>
                   {
                       var firearmCaliberStr = pi.Name.Substring(nameof(Data.FirearmCaliber).Length); // One-based-index
                       var index = int.Parse(firearmCaliberStr);

                       if (index >= offset && index < testData.Length + offset)
                       {
                           pi.SetValue(model, testData[index - offset].FirearmCaliber);
                       }
                   });
            #endregion
            #region Update Transfer Date
            // Same pattern for transfer dates. The value is the short date string computed in
            // TestFillAllFields, copied as text without parsing.
            model.GetType().GetProperties()
               .Where(pi => pi.PropertyType == typeof(string) && pi.Name.StartsWith("FirearmTransferDate")).ToList()
               .ForEach(pi =>
               {
                   var firearmTransferDateStr =
                       pi.Name.Substring(nameof(Data.FirearmTransferDate).Length); // One-based-index
                   var index = int.Parse(firearmTransferDateStr);

                   // The range check matches the other passes, so a shorter array leaves the
                   // higher-numbered transfer dates untouched.
                   if (index >= offset && index < testData.Length + offset)
                   {
                       pi.SetValue(model, testData[index - offset].FirearmTransferDate);
                   }
               });
            #endregion
        }
        #endregion
    }
}
