/*
 * Holds the text values for a continuation sheet of firearm rows, one string property per form
 * field, and builds a fully filled sample instance for testing. Each property carries a PdfKey
 * attribute whose arguments name a subform, a page, a field such as TextField19[n] and the kind
 * "Text", tying that property to one field. The header values are the seller serial number, the
 * transfer date parts and the buyer name. The other properties form 26 numbered rows, 4 through
 * 29, each with manufacturer or importer, model, serial number, type and caliber or gauge.
 * TestFillAllFields builds 26 Data rows and hands them to CreateTestModel, which uses reflection
 * to match each numbered property to a row by the digits after its name prefix; TestFillAllFields
 * then sets the header values itself.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace BRIVALIN.e4473Form.Data.Models
{
    /// <summary>
    /// Row numbering runs from 4 to 29, and the digits at the end of each row property's name
    /// matter because CreateTestModel parses them. Renaming a row property, or adding a public
    /// string property whose name starts with one of the five row prefixes, changes what gets
    /// filled or makes int.Parse throw.
    /// </summary>
    public class Form4473ContinuationModel : AbstractBaseModel
    {
        /// <summary>
        /// Header field in TextField1[0], a different field family from the TextField19 row grid;
        /// its name does not start with any row prefix, so the reflection passes never touch it.
        /// </summary>
        [PdfKey("topmostSubform[0]", new string[] { "Page1[0]" }, "TextField1[0]", "Text")]
        public string SellerTransactionSerialNumber { get; set; }

        /// <summary>
        /// The transfer date is split over three separate fields, TextField20 to TextField22, which
        /// hold the month, day and year in that order.
        /// </summary>
        [PdfKey("topmostSubform[0]", new string[] { "Page1[0]" }, "TextField20[0]", "Text")]
        public string DateTransferredMonth { get; set; }

        [PdfKey("topmostSubform[0]", new string[] { "Page1[0]" }, "TextField21[0]", "Text")]
        public string DateTransferredDay { get; set; }

        [PdfKey("topmostSubform[0]", new string[] { "Page1[0]" }, "TextField22[0]", "Text")]
        public string DateTransferredYear { get; set; }

        /// <summary>
        /// The buyer name uses TextField2 indices 0, 1 and 2 in last, first, middle order. The test
        /// fills them as first, middle, last; only the index in each attribute decides which field
        /// gets which value.
        /// </summary>
        [PdfKey("topmostSubform[0]", new string[] { "Page1[0]" }, "TextField2[0]", "Text")]
        public string BuyerLastName { get; set; }

        [PdfKey("topmostSubform[0]", new string[] { "Page1[0]" }, "TextField2[1]", "Text")]
        public string BuyerFirstName { get; set; }

        [PdfKey("topmostSubform[0]", new string[] { "Page1[0]" }, "TextField2[2]", "Text")]
        public string BuyerMiddleName { get; set; }

        /// <summary>
        /// All row fields live in TextField19, grouped in blocks of three rows. Each block uses 15
        /// consecutive indices, three per column, in the order manufacturer, model, serial number,
        /// type, caliber. Block k (rows 4+3k to 6+3k) starts at 15k, so row 4 uses 0, 3, 6, 9 and
        /// 12, and row 7 uses 15, 18, 21, 24 and 27.
        /// </summary>
        [PdfKey("topmostSubform[0]", new string[] { "Page1[0]" }, "TextField19[0]", "Text")]
        public string ManufacturerImporter4 { get; set; }

        [PdfKey("topmostSubform[0]", new string[] { "Page1[0]" }, "TextField19[1]", "Text")]
        public string ManufacturerImporter5 { get; set; }

        [PdfKey("topmostSubform[0]", new string[] { "Page1[0]" }, "TextField19[2]", "Text")]
        public string ManufacturerImporter6 { get; set; }

        /// <summary>
        /// Row 7 opens the second block, so its manufacturer index jumps from 2 to 15. The other
        /// four columns of rows 4 to 6 already took indices 3 through 14.
        /// </summary>
        [PdfKey("topmostSubform[0]", new string[] { "Page1[0]" }, "TextField19[15]", "Text")]
        public string ManufacturerImporter7 { get; set; }

        [PdfKey("topmostSubform[0]", new string[] { "Page1[0]" }, "TextField19[16]", "Text")]
        public string ManufacturerImporter8 { get; set; }

        [PdfKey("topmostSubform[0]", new string[] { "Page1[0]" }, "TextField19[17]", "Text")]
        public string ManufacturerImporter9 { get; set; }

        [PdfKey("topmostSubform[0]", new string[] { "Page1[0]" }, "TextField19[30]", "Text")]
        public string ManufacturerImporter10 { get; set; }

        [PdfKey("topmostSubform[0]", new string[] { "Page1[0]" }, "TextField19[31]", "Text")]
        public string ManufacturerImporter11 { get; set; }

        [PdfKey("topmostSubform[0]", new string[] { "Page1[0]" }, "TextField19[32]", "Text")]
        public string ManufacturerImporter12 { get; set; }

        [PdfKey("topmostSubform[0]", new string[] { "Page1[0]" }, "TextField19[45]", "Text")]
        public string ManufacturerImporter13 { get; set; }

        [PdfKey("topmostSubform[0]", new string[] { "Page1[0]" }, "TextField19[46]", "Text")]
        public string ManufacturerImporter14 { get; set; }

        [PdfKey("topmostSubform[0]", new string[] { "Page1[0]" }, "TextField19[47]", "Text")]
        public string ManufacturerImporter15 { get; set; }

        [PdfKey("topmostSubform[0]", new string[] { "Page1[0]" }, "TextField19[60]", "Text")]
        public string ManufacturerImporter16 { get; set; }

        [PdfKey("topmostSubform[0]", new string[] { "Page1[0]" }, "TextField19[61]", "Text")]
        public string ManufacturerImporter17 { get; set; }

        [PdfKey("topmostSubform[0]", new string[] { "Page1[0]" }, "TextField19[62]", "Text")]
        public string ManufacturerImporter18 { get; set; }

        [PdfKey("topmostSubform[0]", new string[] { "Page1[0]" }, "TextField19[75]", "Text")]
        public string ManufacturerImporter19 { get; set; }

        [PdfKey("topmostSubform[0]", new string[] { "Page1[0]" }, "TextField19[76]", "Text")]
        public string ManufacturerImporter20 { get; set; }

        [PdfKey("topmostSubform[0]", new string[] { "Page1[0]" }, "TextField19[77]", "Text")]
        public string ManufacturerImporter21 { get; set; }

        [PdfKey("topmostSubform[0]", new string[] { "Page1[0]" }, "TextField19[90]", "Text")]
        public string ManufacturerImporter22 { get; set; }

        [PdfKey("topmostSubform[0]", new string[] { "Page1[0]" }, "TextField19[91]", "Text")]
        public string ManufacturerImporter23 { get; set; }

        [PdfKey("topmostSubform[0]", new string[] { "Page1[0]" }, "TextField19[92]", "Text")]
        public string ManufacturerImporter24 { get; set; }

        [PdfKey("topmostSubform[0]", new string[] { "Page1[0]" }, "TextField19[105]", "Text")]
        public string ManufacturerImporter25 { get; set; }

        [PdfKey("topmostSubform[0]", new string[] { "Page1[0]" }, "TextField19[106]", "Text")]
        public string ManufacturerImporter26 { get; set; }

        [PdfKey("topmostSubform[0]", new string[] { "Page1[0]" }, "TextField19[107]", "Text")]
        public string ManufacturerImporter27 { get; set; }

        /// <summary>
        /// Rows 28 and 29 form a last block of only two rows, so each column there takes two
        /// indices: manufacturer 120–121, model 122–123, serial 124–125, type 126–127 and caliber
        /// 128–129. The grid therefore ends at 129, giving 130 fields for 26 rows times 5 columns.
        /// </summary>
        [PdfKey("topmostSubform[0]", new string[] { "Page1[0]" }, "TextField19[120]", "Text")]
        public string ManufacturerImporter28 { get; set; }

        [PdfKey("topmostSubform[0]", new string[] { "Page1[0]" }, "TextField19[121]", "Text")]
        public string ManufacturerImporter29 { get; set; }

        /// <summary>
        /// The model column sits 3 above the start of each block. For example, row 13 is in the
        /// block starting at 45, so its model is 48.
        /// </summary>
        [PdfKey("topmostSubform[0]", new string[] { "Page1[0]" }, "TextField19[3]", "Text")]
        public string Model4 { get; set; }

        [PdfKey("topmostSubform[0]", new string[] { "Page1[0]" }, "TextField19[4]", "Text")]
        public string Model5 { get; set; }

        [PdfKey("topmostSubform[0]", new string[] { "Page1[0]" }, "TextField19[5]", "Text")]
        public string Model6 { get; set; }

        [PdfKey("topmostSubform[0]", new string[] { "Page1[0]" }, "TextField19[18]", "Text")]
        public string Model7 { get; set; }

        [PdfKey("topmostSubform[0]", new string[] { "Page1[0]" }, "TextField19[19]", "Text")]
        public string Model8 { get; set; }

        [PdfKey("topmostSubform[0]", new string[] { "Page1[0]" }, "TextField19[20]", "Text")]
        public string Model9 { get; set; }

        [PdfKey("topmostSubform[0]", new string[] { "Page1[0]" }, "TextField19[33]", "Text")]
        public string Model10 { get; set; }

        [PdfKey("topmostSubform[0]", new string[] { "Page1[0]" }, "TextField19[34]", "Text")]
        public string Model11 { get; set; }

        [PdfKey("topmostSubform[0]", new string[] { "Page1[0]" }, "TextField19[35]", "Text")]
        public string Model12 { get; set; }

        [PdfKey("topmostSubform[0]", new string[] { "Page1[0]" }, "TextField19[48]", "Text")]
        public string Model13 { get; set; }

        [PdfKey("topmostSubform[0]", new string[] { "Page1[0]" }, "TextField19[49]", "Text")]
        public string Model14 { get; set; }

        [PdfKey("topmostSubform[0]", new string[] { "Page1[0]" }, "TextField19[50]", "Text")]
        public string Model15 { get; set; }

        [PdfKey("topmostSubform[0]", new string[] { "Page1[0]" }, "TextField19[63]", "Text")]
        public string Model16 { get; set; }

        [PdfKey("topmostSubform[0]", new string[] { "Page1[0]" }, "TextField19[64]", "Text")]
        public string Model17 { get; set; }

        [PdfKey("topmostSubform[0]", new string[] { "Page1[0]" }, "TextField19[65]", "Text")]
        public string Model18 { get; set; }

        [PdfKey("topmostSubform[0]", new string[] { "Page1[0]" }, "TextField19[78]", "Text")]
        public string Model19 { get; set; }

        [PdfKey("topmostSubform[0]", new string[] { "Page1[0]" }, "TextField19[79]", "Text")]
        public string Model20 { get; set; }

        [PdfKey("topmostSubform[0]", new string[] { "Page1[0]" }, "TextField19[80]", "Text")]
        public string Model21 { get; set; }

        [PdfKey("topmostSubform[0]", new string[] { "Page1[0]" }, "TextField19[93]", "Text")]
        public string Model22 { get; set; }

        [PdfKey("topmostSubform[0]", new string[] { "Page1[0]" }, "TextField19[94]", "Text")]
        public string Model23 { get; set; }

        [PdfKey("topmostSubform[0]", new string[] { "Page1[0]" }, "TextField19[95]", "Text")]
        public string Model24 { get; set; }

        [PdfKey("topmostSubform[0]", new string[] { "Page1[0]" }, "TextField19[108]", "Text")]
        public string Model25 { get; set; }

        [PdfKey("topmostSubform[0]", new string[] { "Page1[0]" }, "TextField19[109]", "Text")]
        public string Model26 { get; set; }

        [PdfKey("topmostSubform[0]", new string[] { "Page1[0]" }, "TextField19[110]", "Text")]
        public string Model27 { get; set; }

        /// <summary>
        /// Model28 is at 122, straight after the two manufacturer indices of the short last block.
        /// A full three-row block would have put it at 123.
        /// </summary>
        [PdfKey("topmostSubform[0]", new string[] { "Page1[0]" }, "TextField19[122]", "Text")]
        public string Model28 { get; set; }

        [PdfKey("topmostSubform[0]", new string[] { "Page1[0]" }, "TextField19[123]", "Text")]
        public string Model29 { get; set; }

        /// <summary>
        /// Serial numbers sit 6 above the block start, so row 16 is 60 + 6 = 66.
        /// </summary>
        [PdfKey("topmostSubform[0]", new string[] { "Page1[0]" }, "TextField19[6]", "Text")]
        public string SerialNumber4 { get; set; }

        [PdfKey("topmostSubform[0]", new string[] { "Page1[0]" }, "TextField19[7]", "Text")]
        public string SerialNumber5 { get; set; }

        [PdfKey("topmostSubform[0]", new string[] { "Page1[0]" }, "TextField19[8]", "Text")]
        public string SerialNumber6 { get; set; }

        [PdfKey("topmostSubform[0]", new string[] { "Page1[0]" }, "TextField19[21]", "Text")]
        public string SerialNumber7 { get; set; }

        [PdfKey("topmostSubform[0]", new string[] { "Page1[0]" }, "TextField19[22]", "Text")]
        public string SerialNumber8 { get; set; }

        [PdfKey("topmostSubform[0]", new string[] { "Page1[0]" }, "TextField19[23]", "Text")]
        public string SerialNumber9 { get; set; }

        [PdfKey("topmostSubform[0]", new string[] { "Page1[0]" }, "TextField19[36]", "Text")]
        public string SerialNumber10 { get; set; }

        [PdfKey("topmostSubform[0]", new string[] { "Page1[0]" }, "TextField19[37]", "Text")]
        public string SerialNumber11 { get; set; }

        [PdfKey("topmostSubform[0]", new string[] { "Page1[0]" }, "TextField19[38]", "Text")]
        public string SerialNumber12 { get; set; }

        [PdfKey("topmostSubform[0]", new string[] { "Page1[0]" }, "TextField19[51]", "Text")]
        public string SerialNumber13 { get; set; }

        [PdfKey("topmostSubform[0]", new string[] { "Page1[0]" }, "TextField19[52]", "Text")]
        public string SerialNumber14 { get; set; }

        [PdfKey("topmostSubform[0]", new string[] { "Page1[0]" }, "TextField19[53]", "Text")]
        public string SerialNumber15 { get; set; }

        [PdfKey("topmostSubform[0]", new string[] { "Page1[0]" }, "TextField19[66]", "Text")]
        public string SerialNumber16 { get; set; }

        [PdfKey("topmostSubform[0]", new string[] { "Page1[0]" }, "TextField19[67]", "Text")]
        public string SerialNumber17 { get; set; }

        [PdfKey("topmostSubform[0]", new string[] { "Page1[0]" }, "TextField19[68]", "Text")]
        public string SerialNumber18 { get; set; }

        [PdfKey("topmostSubform[0]", new string[] { "Page1[0]" }, "TextField19[81]", "Text")]
        public string SerialNumber19 { get; set; }

        [PdfKey("topmostSubform[0]", new string[] { "Page1[0]" }, "TextField19[82]", "Text")]
        public string SerialNumber20 { get; set; }

        [PdfKey("topmostSubform[0]", new string[] { "Page1[0]" }, "TextField19[83]", "Text")]
        public string SerialNumber21 { get; set; }

        [PdfKey("topmostSubform[0]", new string[] { "Page1[0]" }, "TextField19[96]", "Text")]
        public string SerialNumber22 { get; set; }

        [PdfKey("topmostSubform[0]", new string[] { "Page1[0]" }, "TextField19[97]", "Text")]
        public string SerialNumber23 { get; set; }

        [PdfKey("topmostSubform[0]", new string[] { "Page1[0]" }, "TextField19[98]", "Text")]
        public string SerialNumber24 { get; set; }

        [PdfKey("topmostSubform[0]", new string[] { "Page1[0]" }, "TextField19[111]", "Text")]
        public string SerialNumber25 { get; set; }

        [PdfKey("topmostSubform[0]", new string[] { "Page1[0]" }, "TextField19[112]", "Text")]
        public string SerialNumber26 { get; set; }

        [PdfKey("topmostSubform[0]", new string[] { "Page1[0]" }, "TextField19[113]", "Text")]
        public string SerialNumber27 { get; set; }

        /// <summary>
        /// In the short last block the serial column starts at 124, after two manufacturer indices
        /// and two model indices.
        /// </summary>
        [PdfKey("topmostSubform[0]", new string[] { "Page1[0]" }, "TextField19[124]", "Text")]
        public string SerialNumber28 { get; set; }

        [PdfKey("topmostSubform[0]", new string[] { "Page1[0]" }, "TextField19[125]", "Text")]
        public string SerialNumber29 { get; set; }

        /// <summary>
        /// The firearm type column sits 9 above the block start. For example, row 10 is in the
        /// block starting at 30, so its type is 39.
        /// </summary>
        [PdfKey("topmostSubform[0]", new string[] { "Page1[0]" }, "TextField19[9]", "Text")]
        public string FirearmType4 { get; set; }

        [PdfKey("topmostSubform[0]", new string[] { "Page1[0]" }, "TextField19[10]", "Text")]
        public string FirearmType5 { get; set; }

        [PdfKey("topmostSubform[0]", new string[] { "Page1[0]" }, "TextField19[11]", "Text")]
        public string FirearmType6 { get; set; }

        [PdfKey("topmostSubform[0]", new string[] { "Page1[0]" }, "TextField19[24]", "Text")]
        public string FirearmType7 { get; set; }

        [PdfKey("topmostSubform[0]", new string[] { "Page1[0]" }, "TextField19[25]", "Text")]
        public string FirearmType8 { get; set; }

        [PdfKey("topmostSubform[0]", new string[] { "Page1[0]" }, "TextField19[26]", "Text")]
        public string FirearmType9 { get; set; }

        [PdfKey("topmostSubform[0]", new string[] { "Page1[0]" }, "TextField19[39]", "Text")]
        public string FirearmType10 { get; set; }

        [PdfKey("topmostSubform[0]", new string[] { "Page1[0]" }, "TextField19[40]", "Text")]
        public string FirearmType11 { get; set; }

        [PdfKey("topmostSubform[0]", new string[] { "Page1[0]" }, "TextField19[41]", "Text")]
        public string FirearmType12 { get; set; }

        [PdfKey("topmostSubform[0]", new string[] { "Page1[0]" }, "TextField19[54]", "Text")]
        public string FirearmType13 { get; set; }

        [PdfKey("topmostSubform[0]", new string[] { "Page1[0]" }, "TextField19[55]", "Text")]
        public string FirearmType14 { get; set; }

        [PdfKey("topmostSubform[0]", new string[] { "Page1[0]" }, "TextField19[56]", "Text")]
        public string FirearmType15 { get; set; }

        [PdfKey("topmostSubform[0]", new string[] { "Page1[0]" }, "TextField19[69]", "Text")]
        public string FirearmType16 { get; set; }

        [PdfKey("topmostSubform[0]", new string[] { "Page1[0]" }, "TextField19[70]", "Text")]
        public string FirearmType17 { get; set; }

        [PdfKey("topmostSubform[0]", new string[] { "Page1[0]" }, "TextField19[71]", "Text")]
        public string FirearmType18 { get; set; }

        [PdfKey("topmostSubform[0]", new string[] { "Page1[0]" }, "TextField19[84]", "Text")]
        public string FirearmType19 { get; set; }

        [PdfKey("topmostSubform[0]", new string[] { "Page1[0]" }, "TextField19[85]", "Text")]
        public string FirearmType20 { get; set; }

        [PdfKey("topmostSubform[0]", new string[] { "Page1[0]" }, "TextField19[86]", "Text")]
        public string FirearmType21 { get; set; }

        [PdfKey("topmostSubform[0]", new string[] { "Page1[0]" }, "TextField19[99]", "Text")]
        public string FirearmType22 { get; set; }

        [PdfKey("topmostSubform[0]", new string[] { "Page1[0]" }, "TextField19[100]", "Text")]
        public string FirearmType23 { get; set; }

        [PdfKey("topmostSubform[0]", new string[] { "Page1[0]" }, "TextField19[101]", "Text")]
        public string FirearmType24 { get; set; }

        [PdfKey("topmostSubform[0]", new string[] { "Page1[0]" }, "TextField19[114]", "Text")]
        public string FirearmType25 { get; set; }

        [PdfKey("topmostSubform[0]", new string[] { "Page1[0]" }, "TextField19[115]", "Text")]
        public string FirearmType26 { get; set; }

        [PdfKey("topmostSubform[0]", new string[] { "Page1[0]" }, "TextField19[116]", "Text")]
        public string FirearmType27 { get; set; }

        /// <summary>
        /// The short last block puts the type column at 126 and 127, after the two serial indices.
        /// </summary>
        [PdfKey("topmostSubform[0]", new string[] { "Page1[0]" }, "TextField19[126]", "Text")]
        public string FirearmType28 { get; set; }

        [PdfKey("topmostSubform[0]", new string[] { "Page1[0]" }, "TextField19[127]", "Text")]
        public string FirearmType29 { get; set; }

        /// <summary>
        /// Caliber or gauge is the fifth column, 12 above the block start. Row 27 gets 105 + 12 + 2
        /// = 119, the highest index used by any full block.
        /// </summary>
        [PdfKey("topmostSubform[0]", new string[] { "Page1[0]" }, "TextField19[12]", "Text")]
        public string CaliberOrGauge4 { get; set; }

        [PdfKey("topmostSubform[0]", new string[] { "Page1[0]" }, "TextField19[13]", "Text")]
        public string CaliberOrGauge5 { get; set; }

        [PdfKey("topmostSubform[0]", new string[] { "Page1[0]" }, "TextField19[14]", "Text")]
        public string CaliberOrGauge6 { get; set; }

        [PdfKey("topmostSubform[0]", new string[] { "Page1[0]" }, "TextField19[27]", "Text")]
        public string CaliberOrGauge7 { get; set; }

        [PdfKey("topmostSubform[0]", new string[] { "Page1[0]" }, "TextField19[28]", "Text")]
        public string CaliberOrGauge8 { get; set; }

        [PdfKey("topmostSubform[0]", new string[] { "Page1[0]" }, "TextField19[29]", "Text")]
        public string CaliberOrGauge9 { get; set; }

        [PdfKey("topmostSubform[0]", new string[] { "Page1[0]" }, "TextField19[42]", "Text")]
        public string CaliberOrGauge10 { get; set; }

        [PdfKey("topmostSubform[0]", new string[] { "Page1[0]" }, "TextField19[43]", "Text")]
        public string CaliberOrGauge11 { get; set; }

        [PdfKey("topmostSubform[0]", new string[] { "Page1[0]" }, "TextField19[44]", "Text")]
        public string CaliberOrGauge12 { get; set; }

        [PdfKey("topmostSubform[0]", new string[] { "Page1[0]" }, "TextField19[57]", "Text")]
        public string CaliberOrGauge13 { get; set; }

        [PdfKey("topmostSubform[0]", new string[] { "Page1[0]" }, "TextField19[58]", "Text")]
        public string CaliberOrGauge14 { get; set; }

        [PdfKey("topmostSubform[0]", new string[] { "Page1[0]" }, "TextField19[59]", "Text")]
        public string CaliberOrGauge15 { get; set; }

        [PdfKey("topmostSubform[0]", new string[] { "Page1[0]" }, "TextField19[72]", "Text")]
        public string CaliberOrGauge16 { get; set; }

        [PdfKey("topmostSubform[0]", new string[] { "Page1[0]" }, "TextField19[73]", "Text")]
        public string CaliberOrGauge17 { get; set; }

        [PdfKey("topmostSubform[0]", new string[] { "Page1[0]" }, "TextField19[74]", "Text")]
        public string CaliberOrGauge18 { get; set; }

        [PdfKey("topmostSubform[0]", new string[] { "Page1[0]" }, "TextField19[87]", "Text")]
        public string CaliberOrGauge19 { get; set; }

        [PdfKey("topmostSubform[0]", new string[] { "Page1[0]" }, "TextField19[88]", "Text")]
        public string CaliberOrGauge20 { get; set; }

        [PdfKey("topmostSubform[0]", new string[] { "Page1[0]" }, "TextField19[89]", "Text")]
        public string CaliberOrGauge21 { get; set; }

        [PdfKey("topmostSubform[0]", new string[] { "Page1[0]" }, "TextField19[102]", "Text")]
        public string CaliberOrGauge22 { get; set; }

        [PdfKey("topmostSubform[0]", new string[] { "Page1[0]" }, "TextField19[103]", "Text")]
        public string CaliberOrGauge23 { get; set; }

        [PdfKey("topmostSubform[0]", new string[] { "Page1[0]" }, "TextField19[104]", "Text")]
        public string CaliberOrGauge24 { get; set; }

        [PdfKey("topmostSubform[0]", new string[] { "Page1[0]" }, "TextField19[117]", "Text")]
        public string CaliberOrGauge25 { get; set; }

        [PdfKey("topmostSubform[0]", new string[] { "Page1[0]" }, "TextField19[118]", "Text")]
        public string CaliberOrGauge26 { get; set; }

        [PdfKey("topmostSubform[0]", new string[] { "Page1[0]" }, "TextField19[119]", "Text")]
        public string CaliberOrGauge27 { get; set; }

        /// <summary>
        /// Indices 128 and 129 are the last two fields of the grid.
        /// </summary>
        [PdfKey("topmostSubform[0]", new string[] { "Page1[0]" }, "TextField19[128]", "Text")]
        public string CaliberOrGauge28 { get; set; }

        [PdfKey("topmostSubform[0]", new string[] { "Page1[0]" }, "TextField19[129]", "Text")]
        public string CaliberOrGauge29 { get; set; }
        
        /// <summary>
        /// Builds a model in which every row field and every header field has a value. Each row
        /// value carries its own row number, so row 12 gets "firearmModel_12" and "g_12", and a
        /// value read back from any field names the row it was set for.
        /// </summary>
        public static Form4473ContinuationModel TestFillAllFields()
        {
            List<Data> data = new List<Data>();
            // Must equal the offset in CreateTestModel. That method reads the first Data entry as
            // row 4, and this loop labels its entries starting at 4; if the two differ, every
            // value shifts to a row whose number does not match its text.
            const int offset = 4;
            // The bound 25 + offset = 29 is inclusive, so the loop runs 26 times for i = 4 to 29,
            // one Data entry per row. A smaller bound leaves the higher rows null; a larger one
            // adds entries that no property reads.
            for (int i = offset; i <= 25 + offset; i++)
            {
                // Entry number i - 4 holds row i's values, which matches the lookup testData[value
                // - offset] in CreateTestModel.
                data.Add(new Data() { FirearmManufacturerImporter = $"manufacturerImporter_{i}", FirearmModel = $"firearmModel_{i}", FirearmType = $"firearmType_{i}", FirearmCaliberOrGauge = $"g_{i}", FirearmSerialNumber = $"firearmSerialNumber_{i}" });
            }
            
            // The rows are filled first. The header properties are then set directly, because none
            // of them has a row prefix followed by a number.
            var model = CreateTestModel(data.ToArray());

            model.SellerTransactionSerialNumber = $"ABC-123-XYZ";

            model.BuyerFirstName = "testFirstName";
            model.BuyerMiddleName = "testMiddleName";
            model.BuyerLastName = "testLastName";

            // Day, month and year each come from a separate read of the local clock and are
            // converted with ToString, so one-digit values are not padded. For example, the 5th of
            // March gives day "5" and month "3".
            model.DateTransferredDay = System.DateTime.Now.Day.ToString();
            model.DateTransferredMonth = System.DateTime.Now.Month.ToString();
            model.DateTransferredYear = System.DateTime.Now.Year.ToString();
            
            return model;
        }

        /// <summary>
        /// Sets each string property named as one of five column prefixes plus a row number to the
        /// matching member of testData[row - 4]. Rows with no entry keep their default null, so 3
        /// entries fill only rows 4 to 6, and an empty array sets nothing. testData must not be
        /// null, because its Length is read as soon as any property matches.
        /// </summary>
        private static Form4473ContinuationModel CreateTestModel(Data[] testData)
        {
            // Starts from a new instance, so every property this method skips, including all
            // header fields, is still null when it returns.
            var model = new Form4473ContinuationModel();
            // Row number of testData[0]; must stay equal to the offset in TestFillAllFields.
            const int offset = 4;
            // GetProperties returns public properties, including inherited ones, so the prefix
            // filter also sees any public string property from AbstractBaseModel. The order of the
            // results does not matter, because each property is set on its own.
            model.GetType().GetProperties().Where(pi => pi.PropertyType == typeof(string) && pi.Name.StartsWith("ManufacturerImporter")).ToList().ForEach(pi =>
            {
                // Removes the prefix to leave the row digits. For example,
                // "ManufacturerImporter17" gives "17".
                var valueString = pi.Name.Substring("ManufacturerImporter".Length);
                // int.Parse throws FormatException when the rest of the name is not an integer, so
                // every public string property that starts with this prefix must end in digits
                // only.
                var value = int.Parse(valueString);
                // Worked case with 26 entries: row 29 passes both 29 >= 4 and 29 < 30 and reads
                // testData[25]. A row 30 would fail the check and stay null rather than read past
                // the end of the array.
                if (value >= offset && value < testData.Length + offset)
                    pi.SetValue(model, testData[value - offset].FirearmManufacturerImporter);
            });
            // "Model" is a short, general prefix. Any public string property added later whose
            // name begins with Model is caught by this pass and must carry a numeric suffix.
            model.GetType().GetProperties().Where(pi => pi.PropertyType == typeof(string) && pi.Name.StartsWith("Model")).ToList().ForEach(pi =>
            {
                var valueString = pi.Name.Substring("Model".Length);
                var value = int.Parse(valueString);
                if (value >= offset && value < testData.Length + offset)
                    pi.SetValue(model, testData[value - offset].FirearmModel);
            });
            // Each of the five passes repeats the same steps with its own prefix and its own Data
            // member. A new column needs both its own pass here and a new member in Data.
            model.GetType().GetProperties().Where(pi => pi.PropertyType == typeof(string) && pi.Name.StartsWith("FirearmType")).ToList().ForEach(pi =>
            {
                var valueString = pi.Name.Substring("FirearmType".Length);
                var value = int.Parse(valueString);
                if (value >= offset && value < testData.Length + offset)
                    pi.SetValue(model, testData[value - offset].FirearmType);
            });
            model.GetType().GetProperties().Where(pi => pi.PropertyType == typeof(string) && pi.Name.StartsWith("CaliberOrGauge")).ToList().ForEach(pi =>
            {
                var valueString = pi.Name.Substring("CaliberOrGauge".Length);
                var value = int.Parse(valueString);
                if (value >= offset && value < testData.Length + offset)
                    pi.SetValue(model, testData[value - offset].FirearmCaliberOrGauge);
            });
            // StartsWith compares from the first character, so SellerTransactionSerialNumber does
            // not match this prefix and its header value is not overwritten.
            model.GetType().GetProperties().Where(pi => pi.PropertyType == typeof(string) && pi.Name.StartsWith("SerialNumber")).ToList().ForEach(pi =>
            {
                var valueString = pi.Name.Substring("SerialNumber".Length);
                var value = int.Parse(valueString);
                if (value >= offset && value < testData.Length + offset)
                    pi.SetValue(model, testData[value - offset].FirearmSerialNumber);
            });
            // The header properties are still null at this point; TestFillAllFields sets them
            // after this method returns.
            return model;
        }

        /// <summary>
        /// Holds one grid row's five column values. CreateTestModel treats array position p as row
        /// p + 4.
        /// </summary>
        internal class Data
        {
            /// <summary>
            /// Each member is read by name in its own pass of CreateTestModel, so the order of the
            /// members here does not affect which field gets which value.
            /// </summary>
            public string FirearmManufacturerImporter { get; set; }
            public string FirearmModel { get; set; }
            public string FirearmSerialNumber { get; set; }
            public string FirearmType { get; set; }
            public string FirearmCaliberOrGauge { get; set; }
        }
    }
}
