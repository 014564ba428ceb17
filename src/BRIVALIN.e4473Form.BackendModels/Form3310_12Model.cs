/*
 * Describes one report as flat properties, each tagged with a PdfKey that names a field on page 1
 * of the template. The inherited FillPdf reads those tags by reflection. It sets bool properties
 * as checkboxes and writes non-null strings as text, so a property left null leaves its field as
 * the template has it. The firearms fill six numbered rows spread over six parallel property
 * groups, and only the digit that the property and field names share ties each row together.
 * TestFillAllFields relies on that naming to fill every row.
 */
using System.Linq;
using System.Text.RegularExpressions;

namespace BRIVALIN.e4473Form.Data.Models
{
    /// <summary>
    /// ATF Form 3310.12, Report of Multiple Sale or Other Disposition of Certain Rifles.
    /// </summary>
    public class Form3310_12Model : AbstractBaseModel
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
        /// Business or trade name and address of the licensee
        /// </summary>
        [PdfKey("topmostSubform[0]", new string[] { "Page1[0]" }, "BusinessTradeNameAddress[0]", "Text")]
        public string BusinessOrTradeNameAndAddress { get; set; }

        #endregion

        #region Section To Be Completed By the Transferor Detail Information

        /// <summary>
        /// The multiple sale of transferred rifles is connected to another multiple sale
        /// </summary>
        [PdfKey("topmostSubform[0]", new string[] { "Page1[0]" }, "CheckBoxYes1[0]", "CheckBox")]
        public bool IsFirearmsConnectedToAnotherMultiSaleYes { get; set; }

        /// <summary>
        /// The date of the previous sale of the rifles connected to this one
        /// </summary>
        [PdfKey("topmostSubform[0]", new string[] { "Page1[0]" }, "TextField1[0]", "Text")]
        public string FirearmsConnectToAnotherMultiSaleDate { get; set; }

        /// <summary>
        /// The gun show or event and address where the multiple sale occurs
        /// </summary>
        [PdfKey("topmostSubform[0]", new string[] { "Page1[0]" }, "SoldFirearms[0]", "Text")]
        public string GunShowOrEventAndAddressWhereFirearmsSold { get; set; }

        /// <summary>
        /// Row n of the firearm table is the set of properties ending in n (Type, SerialNumber,
        /// Manufacturer, Model, Importer, Caliber), matching the fields type n, serialnumber n and
        /// so on. There are six rows, so this model has no place for a seventh firearm. Values are
        /// written verbatim, with no trimming or case change.
        /// </summary>
        [PdfKey("topmostSubform[0]", new string[] { "Page1[0]" }, "type1[0]", "Text")]
        public string FirearmType1 { get; set; }

        [PdfKey("topmostSubform[0]", new string[] { "Page1[0]" }, "type2[0]", "Text")]
        public string FirearmType2 { get; set; }

        [PdfKey("topmostSubform[0]", new string[] { "Page1[0]" }, "type3[0]", "Text")]
        public string FirearmType3 { get; set; }

        [PdfKey("topmostSubform[0]", new string[] { "Page1[0]" }, "type4[0]", "Text")]
        public string FirearmType4 { get; set; }

        [PdfKey("topmostSubform[0]", new string[] { "Page1[0]" }, "type5[0]", "Text")]
        public string FirearmType5 { get; set; }

        [PdfKey("topmostSubform[0]", new string[] { "Page1[0]" }, "type6[0]", "Text")]
        public string FirearmType6 { get; set; }

        /// <summary>
        /// Serial numbers follow the same row order: FirearmSerialNumber2 must describe the same
        /// firearm as FirearmType2 and FirearmModel2, since nothing but the digit ties the columns
        /// together.
        /// </summary>
        [PdfKey("topmostSubform[0]", new string[] { "Page1[0]" }, "serialnumber1[0]", "Text")]
        public string FirearmSerialNumber1 { get; set; }

        [PdfKey("topmostSubform[0]", new string[] { "Page1[0]" }, "serialnumber2[0]", "Text")]
        public string FirearmSerialNumber2 { get; set; }

        [PdfKey("topmostSubform[0]", new string[] { "Page1[0]" }, "serialnumber3[0]", "Text")]
        public string FirearmSerialNumber3 { get; set; }

        [PdfKey("topmostSubform[0]", new string[] { "Page1[0]" }, "serialnumber4[0]", "Text")]
        public string FirearmSerialNumber4 { get; set; }

        [PdfKey("topmostSubform[0]", new string[] { "Page1[0]" }, "serialnumber5[0]", "Text")]
        public string FirearmSerialNumber5 { get; set; }

        [PdfKey("topmostSubform[0]", new string[] { "Page1[0]" }, "serialnumber6[0]", "Text")]
        public string FirearmSerialNumber6 { get; set; }

        /// <summary>
        /// The type, serial number and manufacturer field names start in lowercase while the Model,
        /// Importer and Caliber ones are capitalised. Fields are looked up by their exact full
        /// name, so each spelling here must match the template.
        /// </summary>
        [PdfKey("topmostSubform[0]", new string[] { "Page1[0]" }, "manufacturer1[0]", "Text")]
        public string FirearmManufacturer1 { get; set; }

        [PdfKey("topmostSubform[0]", new string[] { "Page1[0]" }, "manufacturer2[0]", "Text")]
        public string FirearmManufacturer2 { get; set; }

        [PdfKey("topmostSubform[0]", new string[] { "Page1[0]" }, "manufacturer3[0]", "Text")]
        public string FirearmManufacturer3 { get; set; }

        [PdfKey("topmostSubform[0]", new string[] { "Page1[0]" }, "manufacturer4[0]", "Text")]
        public string FirearmManufacturer4 { get; set; }

        [PdfKey("topmostSubform[0]", new string[] { "Page1[0]" }, "manufacturer5[0]", "Text")]
        public string FirearmManufacturer5 { get; set; }

        [PdfKey("topmostSubform[0]", new string[] { "Page1[0]" }, "manufacturer6[0]", "Text")]
        public string FirearmManufacturer6 { get; set; }

        [PdfKey("topmostSubform[0]", new string[] { "Page1[0]" }, "Model1[0]", "Text")]
        public string FirearmModel1 { get; set; }

        [PdfKey("topmostSubform[0]", new string[] { "Page1[0]" }, "Model2[0]", "Text")]
        public string FirearmModel2 { get; set; }

        [PdfKey("topmostSubform[0]", new string[] { "Page1[0]" }, "Model3[0]", "Text")]
        public string FirearmModel3 { get; set; }

        [PdfKey("topmostSubform[0]", new string[] { "Page1[0]" }, "Model4[0]", "Text")]
        public string FirearmModel4 { get; set; }

        [PdfKey("topmostSubform[0]", new string[] { "Page1[0]" }, "Model5[0]", "Text")]
        public string FirearmModel5 { get; set; }

        [PdfKey("topmostSubform[0]", new string[] { "Page1[0]" }, "Model6[0]", "Text")]
        public string FirearmModel6 { get; set; }

        [PdfKey("topmostSubform[0]", new string[] { "Page1[0]" }, "Importer1[0]", "Text")]
        public string FirearmImporter1 { get; set; }

        [PdfKey("topmostSubform[0]", new string[] { "Page1[0]" }, "Importer2[0]", "Text")]
        public string FirearmImporter2 { get; set; }

        [PdfKey("topmostSubform[0]", new string[] { "Page1[0]" }, "Importer3[0]", "Text")]
        public string FirearmImporter3 { get; set; }

        [PdfKey("topmostSubform[0]", new string[] { "Page1[0]" }, "Importer4[0]", "Text")]
        public string FirearmImporter4 { get; set; }

        [PdfKey("topmostSubform[0]", new string[] { "Page1[0]" }, "Importer5[0]", "Text")]
        public string FirearmImporter5 { get; set; }

        [PdfKey("topmostSubform[0]", new string[] { "Page1[0]" }, "Importer6[0]", "Text")]
        public string FirearmImporter6 { get; set; }

        /// <summary>
        /// Caliber is a plain string, so any unit or notation reaches the form exactly as the
        /// caller gives it.
        /// </summary>
        [PdfKey("topmostSubform[0]", new string[] { "Page1[0]" }, "Caliber1[0]", "Text")]
        public string FirearmCaliber1 { get; set; }

        [PdfKey("topmostSubform[0]", new string[] { "Page1[0]" }, "Caliber2[0]", "Text")]
        public string FirearmCaliber2 { get; set; }

        [PdfKey("topmostSubform[0]", new string[] { "Page1[0]" }, "Caliber3[0]", "Text")]
        public string FirearmCaliber3 { get; set; }

        [PdfKey("topmostSubform[0]", new string[] { "Page1[0]" }, "Caliber4[0]", "Text")]
        public string FirearmCaliber4 { get; set; }

        [PdfKey("topmostSubform[0]", new string[] { "Page1[0]" }, "Caliber5[0]", "Text")]
        public string FirearmCaliber5 { get; set; }

        [PdfKey("topmostSubform[0]", new string[] { "Page1[0]" }, "Caliber6[0]", "Text")]
        public string FirearmCaliber6 { get; set; }

        #endregion

        #region Section Details About Transferee

        /// <summary>
        /// A single free-text field holds the whole name, so the caller must arrange the order and
        /// punctuation of its parts before the value reaches the model.
        /// </summary>
        [PdfKey("topmostSubform[0]", new string[] { "Page1[0]" }, "TransfereeName[0]", "Text")]
        public string TransfereeFullName { get; set; }

        [PdfKey("topmostSubform[0]", new string[] { "Page1[0]" }, "ResidenceAddress[0]", "Text")]
        public string ResidenceFullAddress { get; set; }

        /// <summary>
        /// Sex is written as text rather than ticked as a checkbox, so the field shows whatever
        /// string the caller supplies.
        /// </summary>
        [PdfKey("topmostSubform[0]", new string[] { "Page1[0]" }, "Sex[0]", "Text")]
        public string Sex { get; set; }

        /// <summary>
        /// Ethnicity uses two independent booleans over two boxes, and FillPdf writes each one. If
        /// both are true, both boxes are ticked; if both are false, which is the default, both are
        /// Off. SetCheckBox ticks a box by using its first appearance state other than Off.
        /// </summary>
        [PdfKey("topmostSubform[0]", new string[] { "Page1[0]" }, "EthnicityCheckBox1[0]", "CheckBox")]
        public bool IsHispanicOrLatino { get; set; }

        [PdfKey("topmostSubform[0]", new string[] { "Page1[0]" }, "EthnicityCheckBox2[0]", "CheckBox")]
        public bool IsNotHispanicOrLatino { get; set; }

        /// <summary>
        /// The race boxes are numbered in the template's order, not in this property order: Asian
        /// is box 4, Black box 2, Native Hawaiian box 5 and White box 3. Each box is set on its
        /// own, so several may be ticked at once.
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
        /// The identification number, type and issuing state are separate text fields, and nothing
        /// here checks them against one another.
        /// </summary>
        [PdfKey("topmostSubform[0]", new string[] { "Page1[0]" }, "IdentificationNumber[0]", "Text")]
        public string IdentificationNumber { get; set; }

        [PdfKey("topmostSubform[0]", new string[] { "Page1[0]" }, "Identification[0]", "Text")]
        public string TypeOfIdentification { get; set; }

        [PdfKey("topmostSubform[0]", new string[] { "Page1[0]" }, "IDState[0]", "Text")]
        public string IdentificationState { get; set; }

        /// <summary>
        /// Date of birth goes into the generically named TextField2[0]. Like every date in this
        /// model it is a string written as given, so the caller decides the format.
        /// </summary>
        [PdfKey("topmostSubform[0]", new string[] { "Page1[0]" }, "TextField2[0]", "Text")]
        public string DateOfBirth { get; set; }

        [PdfKey("topmostSubform[0]", new string[] { "Page1[0]" }, "PlaceBirth[0]", "Text")]
        public string PlaceOfBirthFull { get; set; }

        #endregion

        #region Section Name And Address Of Licensed Importer Manufacturer Or Dealer

        [PdfKey("topmostSubform[0]", new string[] { "Page1[0]" }, "BusinessEntity[0]", "Text")]
        public string NameAndAddressBusinessEntity { get; set; }

        #endregion

        #region Section Additional Information

        /// <summary>
        /// The pattern in TestFillAllFields does not match this name, because an "s" follows
        /// "Firearm", so the test helper leaves this property alone.
        /// </summary>
        [PdfKey("topmostSubform[0]", new string[] { "Page1[0]" }, "AdditionalInformation[0]", "Text")]
        public string FirearmsTransferAdditionalInformation { get; set; }

        #endregion

        #region Section Employee Name

        /// <summary>
        /// The API test reads this field back from the second output file of a two-rifle sale with
        /// a Texas seller.
        /// </summary>
        [PdfKey("topmostSubform[0]", new string[] { "Page1[0]" }, "EmployeeName[0]", "Text")]
        public string NameOfEmployeeFillingOutForm { get; set; }

        /// <summary>
        /// The completion date is a plain string, like DateOfReport, and nothing checks that the
        /// two dates agree.
        /// </summary>
        [PdfKey("topmostSubform[0]", new string[] { "Page1[0]" }, "Date16[0]", "Text")]
        public string DateOfFormCompletion { get; set; }

        #endregion

        #region Test Methods
        /// <summary>
        /// Fills every firearm row, e.g. FirearmType1 = "firearmType_1".
        /// </summary>
        public static void TestFillAllFields(Form3310_12Model model)
        {
            // Only string properties are considered, so the bool checkboxes are never touched and
            // SetValue is never handed a string for a non-string property.
            foreach (var pi in model.GetType().GetProperties().Where(pi => pi.PropertyType == typeof(string)))
            {
                // Group 1 captures the column and group 2 the row. The anchors rule out partial
                // matches, so FirearmsConnectToAnotherMultiSaleDate and
                // FirearmsTransferAdditionalInformation are skipped.
                var match = Regex.Match(pi.Name, @"^Firearm(Type|SerialNumber|Manufacturer|Model|Importer|Caliber)(\d+)$");
                // For FirearmSerialNumber3 this writes "firearmSerialNumber_3": lowercase
                // "firearm", then the column, an underscore and the row. Properties that do not
                // match keep their current values.
                if (match.Success) pi.SetValue(model, $"firearm{match.Groups[1].Value}_{match.Groups[2].Value}");
            }
        }
        #endregion
    }
}
