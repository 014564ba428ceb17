/*
 * Holds one filled-in firearms transaction record as flat properties. Each property carries a
 * PdfKey attribute that places it in a PDF form by a root subform, a page path, an indexed field
 * name and a field kind of Text, CheckBox or SignatureField. Text answers are strings, and each
 * check box is its own bool, so a question with several choices becomes several independent
 * properties. The class declares no methods, so the attribute arguments are the only link between
 * a value and its place in the form, and every name and index must match the form's field tree
 * exactly.
 */
using System.Diagnostics.CodeAnalysis;

namespace BRIVALIN.e4473Form.Data.Models
{
    /// <summary>
    /// Every property has one PdfKey whose root is topmostSubform[0] and whose page path is a
    /// single element: Page1[0], Page2[0] or Page3[0]. The field name alone does not identify a
    /// field, because names such as TextField19[0], TextField20[0], TextField17[0] and CheckBox2[0]
    /// appear on more than one page. Only the page element keeps those fields apart.
    /// </summary>
    public class Form4473Model : AbstractBaseModel
    {
        #region Factors Referred to When Completing the Firearms Transaction Record
        [PdfKey("topmostSubform[0]", new[] { "Page1[0]" }, "TextField1[0]", "Text")]
        public string SellerTransactionSerialNumber { get; set; }
        #endregion

        #region Section A
        /// <summary>
        /// The three firearm rows share the TextField19 group on Page1 and are laid out by column,
        /// not by row. The index is row + 3 × column, with rows counted from zero and columns in
        /// the order manufacturer, model, serial, type, caliber. For example, SerialNumber2 is row
        /// 1 and column 2, so 1 + 3 × 2 gives TextField19[7].
        /// </summary>
        [PdfKey("topmostSubform[0]", new[] { "Page1[0]" }, "TextField19[0]", "Text")]
        public string ManufacturerAndImporter1 { get; set; }

        [PdfKey("topmostSubform[0]", new[] { "Page1[0]" }, "TextField19[3]", "Text")]
        public string Model1 { get; set; }

        [PdfKey("topmostSubform[0]", new[] { "Page1[0]" }, "TextField19[6]", "Text")]
        public string SerialNumber1 { get; set; }

        [PdfKey("topmostSubform[0]", new[] { "Page1[0]" }, "TextField19[9]", "Text")]
        public string FirearmType1 { get; set; }

        [PdfKey("topmostSubform[0]", new[] { "Page1[0]" }, "TextField19[12]", "Text")]
        public string CaliberOrGauge1 { get; set; }

        /// <summary>
        /// The second row starts at TextField19[1], one index after the first row's manufacturer,
        /// so the two rows interleave within each column.
        /// </summary>
        [PdfKey("topmostSubform[0]", new[] { "Page1[0]" }, "TextField19[1]", "Text")]
        public string ManufacturerAndImporter2 { get; set; }

        [PdfKey("topmostSubform[0]", new[] { "Page1[0]" }, "TextField19[4]", "Text")]
        public string Model2 { get; set; }

        [PdfKey("topmostSubform[0]", new[] { "Page1[0]" }, "TextField19[7]", "Text")]
        public string SerialNumber2 { get; set; }

        [PdfKey("topmostSubform[0]", new[] { "Page1[0]" }, "TextField19[10]", "Text")]
        public string FirearmType2 { get; set; }

        [PdfKey("topmostSubform[0]", new[] { "Page1[0]" }, "TextField19[13]", "Text")]
        public string CaliberOrGauge2 { get; set; }

        [PdfKey("topmostSubform[0]", new[] { "Page1[0]" }, "TextField19[2]", "Text")]
        public string ManufacturerAndImporter3 { get; set; }

        [PdfKey("topmostSubform[0]", new[] { "Page1[0]" }, "TextField19[5]", "Text")]
        public string Model3 { get; set; }

        [PdfKey("topmostSubform[0]", new[] { "Page1[0]" }, "TextField19[8]", "Text")]
        public string SerialNumber3 { get; set; }

        [PdfKey("topmostSubform[0]", new[] { "Page1[0]" }, "TextField19[11]", "Text")]
        public string FirearmType3 { get; set; }

        /// <summary>
        /// The third row ends at CaliberOrGauge3, TextField19[14], the last cell of the
        /// five-column, three-row grid.
        /// </summary>
        [PdfKey("topmostSubform[0]", new[] { "Page1[0]" }, "TextField19[14]", "Text")]
        public string CaliberOrGauge3 { get; set; }

        /// <summary>
        /// The total takes TextField19[15], the index right after the grid's fifteen cells
        /// [0]–[14]. It is a string, so nothing in this class checks it against the number of rows
        /// filled in.
        /// </summary>
        [PdfKey("topmostSubform[0]", new[] { "Page1[0]" }, "TextField19[15]", "Text")]
        public string TotalNumberFirearmsTransferred { get; set; }
        #endregion

        #region Section B
        /// <summary>
        /// The two Section B check boxes are CheckBox6[0] and CheckBox6[1].
        /// LineNumbersFromQuestion1, between them, is free text, so line references are kept as one
        /// string rather than as numbers.
        /// </summary>
        [PdfKey("topmostSubform[0]", new[] { "Page1[0]" }, "CheckBox6[0]", "CheckBox")]
        public bool IsCheckPartTransactionPawnRedemption { get; set; }

        [PdfKey("topmostSubform[0]", new[] { "Page1[0]" }, "TextField20[0]", "Text")]
        public string LineNumbersFromQuestion1 { get; set; }

        [PdfKey("topmostSubform[0]", new[] { "Page1[0]" }, "CheckBox6[1]", "CheckBox")]
        public bool CheckTransactionFacilitatePrivatePartyTransfer { get; set; }
        #endregion

        #region  Buyer
        /// <summary>
        /// The name parts fill TextField2[0], [1] and [2] in last, first, middle order, which
        /// matches the order the properties are declared.
        /// </summary>
        [PdfKey("topmostSubform[0]", new[] { "Page1[0]" }, "TextField2[0]", "Text")]
        public string BuyerLastName { get; set; }

        [PdfKey("topmostSubform[0]", new[] { "Page1[0]" }, "TextField2[1]", "Text")]
        public string BuyerFirstName { get; set; }

        [PdfKey("topmostSubform[0]", new[] { "Page1[0]" }, "TextField2[2]", "Text")]
        public string BuyerMiddleName { get; set; }

        /// <summary>
        /// The primary address uses TextField3[0] and [1] for street and city, TextField4[0] and
        /// [1] for state and ZIP, and TextField3[2] for county. The secondary address continues the
        /// same groups at TextField3[3]–[5] and TextField4[2]–[3], so both addresses share two
        /// field groups.
        /// </summary>
        [PdfKey("topmostSubform[0]", new[] { "Page1[0]" }, "TextField3[0]", "Text")]
        public string BuyerNumberStreetAddress { get; set; }

        [PdfKey("topmostSubform[0]", new[] { "Page1[0]" }, "TextField3[1]", "Text")]
        public string BuyerCity { get; set; }

        [PdfKey("topmostSubform[0]", new[] { "Page1[0]" }, "TextField4[0]", "Text")]
        public string BuyerState { get; set; }

        [PdfKey("topmostSubform[0]", new[] { "Page1[0]" }, "TextField4[1]", "Text")]
        public string BuyerZipCode { get; set; }

        [PdfKey("topmostSubform[0]", new[] { "Page1[0]" }, "TextField3[2]", "Text")]
        public string BuyerCountyParishBorough { get; set; }

        [PdfKey("topmostSubform[0]", new[] { "Page1[0]" }, "TextField3[3]", "Text")]
        public string BuyerNumberStreetAddressSecondary { get; set; }

        [PdfKey("topmostSubform[0]", new[] { "Page1[0]" }, "TextField3[4]", "Text")]
        public string BuyerCitySecondary { get; set; }

        [PdfKey("topmostSubform[0]", new[] { "Page1[0]" }, "TextField3[5]", "Text")]
        public string BuyerCountyParishBoroughSecondary { get; set; }

        /// <summary>
        /// The city-limits answer is three separate bools on CheckBox8[0]–[2]. Nothing in this
        /// class ties them together, so any mix can be held, including none set or all three set.
        /// </summary>
        [PdfKey("topmostSubform[0]", new[] { "Page1[0]" }, "CheckBox8[0]", "CheckBox")]
        public bool IsResideInCityLimitsYes { get; set; }

        [PdfKey("topmostSubform[0]", new[] { "Page1[0]" }, "CheckBox8[1]", "CheckBox")]
        public bool IsResideInCityLimitsNo { get; set; }

        [PdfKey("topmostSubform[0]", new[] { "Page1[0]" }, "CheckBox8[2]", "CheckBox")]
        public bool IsResideInCityLimitsUnknown { get; set; }

        [PdfKey("topmostSubform[0]", new[] { "Page1[0]" }, "TextField4[2]", "Text")]
        public string BuyerStateSecondary { get; set; }

        [PdfKey("topmostSubform[0]", new[] { "Page1[0]" }, "TextField4[3]", "Text")]
        public string BuyerZipCodeSecondary { get; set; }

        [PdfKey("topmostSubform[0]", new[] { "Page1[0]" }, "TextField5[0]", "Text")]
        public string BuyerPlaceOfBirthCityState { get; set; }

        [PdfKey("topmostSubform[0]", new[] { "Page1[0]" }, "TextField6[0]", "Text")]
        public string BuyerPlaceOfBirthForeignCountry { get; set; }

        /// <summary>
        /// Feet maps to TextField7[1] and inches to TextField7[0], the reverse of the declaration
        /// order. Keep each index with its own property when moving or editing these two.
        /// </summary>
        [PdfKey("topmostSubform[0]", new[] { "Page1[0]" }, "TextField7[1]", "Text")]
        public string BuyerHeightFeet { get; set; }

        [PdfKey("topmostSubform[0]", new[] { "Page1[0]" }, "TextField7[0]", "Text")]
        public string BuyerHeightInches { get; set; }

        [PdfKey("topmostSubform[0]", new[] { "Page1[0]" }, "TextField8[0]", "Text")]
        public string BuyerWeightPounds { get; set; }

        /// <summary>
        /// The sex choices use generic #field names instead of named check boxes: #field[28], [29]
        /// and [38]. Each one is an independent bool, as in the other choice groups.
        /// </summary>
        [PdfKey("topmostSubform[0]", new[] { "Page1[0]" }, "#field[28]", "CheckBox")]
        public bool IsBuyerSexMale { get; set; }

        [PdfKey("topmostSubform[0]", new[] { "Page1[0]" }, "#field[29]", "CheckBox")]
        public bool IsBuyerSexFemale { get; set; }

        [PdfKey("topmostSubform[0]", new[] { "Page1[0]" }, "#field[38]", "CheckBox")]
        public bool IsBuyerSexNonBinary { get; set; }


        /// <summary>
        /// The birth date is split into month, day and year strings on TextField9[0]–[2]. No date
        /// type or range check applies at this level, so a month of 13 is held like any other text.
        /// </summary>
        [PdfKey("topmostSubform[0]", new[] { "Page1[0]" }, "TextField9[0]", "Text")]
        public string BuyerBirthDateMonth { get; set; }

        [PdfKey("topmostSubform[0]", new[] { "Page1[0]" }, "TextField9[1]", "Text")]
        public string BuyerBirthDateDay { get; set; }

        [PdfKey("topmostSubform[0]", new[] { "Page1[0]" }, "TextField9[2]", "Text")]
        public string BuyerBirthDateYear { get; set; }

        /// <summary>
        /// This is kept as a plain string, so its format, with or without separators, is whatever
        /// was assigned.
        /// </summary>
        [PdfKey("topmostSubform[0]", new[] { "Page1[0]" }, "TextField10[0]", "Text")]
        public string BuyerSocialSecurityNumber { get; set; }

        [PdfKey("topmostSubform[0]", new[] { "Page1[0]" }, "TextField11[0]", "Text")]
        public string UpinAmdId { get; set; }

        /// <summary>
        /// The ethnicity and race boxes alternate between two groups on Page1: CheckBox1 holds
        /// [0]–[2] and CheckBox2 holds [0]–[3]. A box is identified only by its group name together
        /// with its index; neither one alone is enough.
        /// </summary>
        [PdfKey("topmostSubform[0]", new[] { "Page1[0]" }, "CheckBox1[0]", "CheckBox")]
        public bool IsHispanicOrLatino { get; set; }

        [PdfKey("topmostSubform[0]", new[] { "Page1[0]" }, "CheckBox2[0]", "CheckBox")]
        public bool IsNotHispanicOrLatino { get; set; }

        [PdfKey("topmostSubform[0]", new[] { "Page1[0]" }, "CheckBox1[1]", "CheckBox")]
        public bool IsAmericanIndianOrAlaskanNative { get; set; }

        [PdfKey("topmostSubform[0]", new[] { "Page1[0]" }, "CheckBox2[1]", "CheckBox")]
        public bool IsAsian { get; set; }

        [PdfKey("topmostSubform[0]", new[] { "Page1[0]" }, "CheckBox1[2]", "CheckBox")]
        public bool IsBlackOrAfricanAmerican { get; set; }

        [PdfKey("topmostSubform[0]", new[] { "Page1[0]" }, "CheckBox2[2]", "CheckBox")]
        public bool IsNativeHawianOrOtherPacificIslander { get; set; }

        [PdfKey("topmostSubform[0]", new[] { "Page1[0]" }, "CheckBox2[3]", "CheckBox")]
        public bool IsWhite { get; set; }

        /// <summary>
        /// Citizenship continues the Page1 CheckBox2 group at [4] and [5]. These are separate from
        /// Page2's CheckBox2[0]–[8], which hold the NICS responses under the same group name.
        /// </summary>
        [PdfKey("topmostSubform[0]", new[] { "Page1[0]" }, "CheckBox2[4]", "CheckBox")]
        public bool IsCitizenshipUnitedStates { get; set; }

        [PdfKey("topmostSubform[0]", new[] { "Page1[0]" }, "CheckBox2[5]", "CheckBox")]
        public bool IsCitizenshipOtherCountryOrCountries { get; set; }

        /// <summary>
        /// The country list is one free-text string, so several countries share this single field
        /// rather than one property each.
        /// </summary>
        [PdfKey("topmostSubform[0]", new[] { "Page1[0]" }, "TextField22[0]", "Text")]
        public string BuyerCitizenshipCountryOrCountries { get; set; }

        [PdfKey("topmostSubform[0]", new[] { "Page1[0]" }, "TextField21[0]", "Text")]
        public string BuyerAlienRegistrationOrAdmissionNumber { get; set; }

        /// <summary>
        /// Each item of question 21 has a True bool and a False bool on adjacent #field indices,
        /// but the pairs do not follow question order. On Page1, 21a is [52]/[53], 21e is
        /// [54]/[55], 21d is [59]/[60], 21b is [61]/[62] and 21c is [63]/[64]. Nothing here
        /// prevents both bools of a pair from being true, or both false.
        /// </summary>
        [PdfKey("topmostSubform[0]", new[] { "Page1[0]" }, "#field[52]", "CheckBox")]
        public bool Is_21a_True { get; set; }

        [PdfKey("topmostSubform[0]", new[] { "Page1[0]" }, "#field[53]", "CheckBox")]
        public bool Is_21a_False { get; set; }

        [PdfKey("topmostSubform[0]", new[] { "Page1[0]" }, "#field[61]", "CheckBox")]
        public bool Is_21b_True { get; set; }

        [PdfKey("topmostSubform[0]", new[] { "Page1[0]" }, "#field[62]", "CheckBox")]
        public bool Is_21b_False { get; set; }

        [PdfKey("topmostSubform[0]", new[] { "Page1[0]" }, "#field[63]", "CheckBox")]
        public bool Is_21c_True { get; set; }

        [PdfKey("topmostSubform[0]", new[] { "Page1[0]" }, "#field[64]", "CheckBox")]
        public bool Is_21c_False { get; set; }

        [PdfKey("topmostSubform[0]", new[] { "Page1[0]" }, "#field[59]", "CheckBox")]
        public bool Is_21d_True { get; set; }

        [PdfKey("topmostSubform[0]", new[] { "Page1[0]" }, "#field[60]", "CheckBox")]
        public bool Is_21d_False { get; set; }

        [PdfKey("topmostSubform[0]", new[] { "Page1[0]" }, "#field[54]", "CheckBox")]
        public bool Is_21e_True { get; set; }

        [PdfKey("topmostSubform[0]", new[] { "Page1[0]" }, "#field[55]", "CheckBox")]
        public bool Is_21e_False { get; set; }

        /// <summary>
        /// From 21f onward the pairs move to Page2. There, 21f takes #field[39]/[40], and 21g
        /// through 21m_2 run in order from #field[0] to #field[15].
        /// </summary>
        [PdfKey("topmostSubform[0]", new[] { "Page2[0]" }, "#field[39]", "CheckBox")]
        public bool Is_21f_True { get; set; }

        [PdfKey("topmostSubform[0]", new[] { "Page2[0]" }, "#field[40]", "CheckBox")]
        public bool Is_21f_False { get; set; }

        [PdfKey("topmostSubform[0]", new[] { "Page2[0]" }, "#field[0]", "CheckBox")]
        public bool Is_21g_True { get; set; }

        [PdfKey("topmostSubform[0]", new[] { "Page2[0]" }, "#field[1]", "CheckBox")]
        public bool Is_21g_False { get; set; }

        [PdfKey("topmostSubform[0]", new[] { "Page2[0]" }, "#field[2]", "CheckBox")]
        public bool Is_21h_True { get; set; }

        [PdfKey("topmostSubform[0]", new[] { "Page2[0]" }, "#field[3]", "CheckBox")]
        public bool Is_21h_False { get; set; }

        /// <summary>
        /// Here True is the higher index, #field[5], and False the lower, #field[4], the opposite
        /// of every other pair. Copying the pattern of a neighbouring pair onto this one would swap
        /// the two answers.
        /// </summary>
        [PdfKey("topmostSubform[0]", new[] { "Page2[0]" }, "#field[5]", "CheckBox")]
        public bool Is_21i_True { get; set; }

        [PdfKey("topmostSubform[0]", new[] { "Page2[0]" }, "#field[4]", "CheckBox")]
        public bool Is_21i_False { get; set; }

        [PdfKey("topmostSubform[0]", new[] { "Page2[0]" }, "#field[6]", "CheckBox")]
        public bool Is_21j_True { get; set; }

        [PdfKey("topmostSubform[0]", new[] { "Page2[0]" }, "#field[7]", "CheckBox")]
        public bool Is_21j_False { get; set; }

        [PdfKey("topmostSubform[0]", new[] { "Page2[0]" }, "#field[8]", "CheckBox")]
        public bool Is_21k_True { get; set; }

        [PdfKey("topmostSubform[0]", new[] { "Page2[0]" }, "#field[9]", "CheckBox")]
        public bool Is_21k_False { get; set; }

        [PdfKey("topmostSubform[0]", new[] { "Page2[0]" }, "#field[10]", "CheckBox")]
        public bool Is_21l_True { get; set; }

        [PdfKey("topmostSubform[0]", new[] { "Page2[0]" }, "#field[11]", "CheckBox")]
        public bool Is_21l_False { get; set; }

        [PdfKey("topmostSubform[0]", new[] { "Page2[0]" }, "#field[12]", "CheckBox")]
        public bool Is_21_m_1_True { get; set; }

        [PdfKey("topmostSubform[0]", new[] { "Page2[0]" }, "#field[13]", "CheckBox")]
        public bool Is_21_m_1_False { get; set; }

        [PdfKey("topmostSubform[0]", new[] { "Page2[0]" }, "#field[14]", "CheckBox")]
        public bool Is_21_m_2_True { get; set; }

        [PdfKey("topmostSubform[0]", new[] { "Page2[0]" }, "#field[15]", "CheckBox")]
        public bool Is_21_m_2_False { get; set; }

        /// <summary>
        /// 21n sits apart from the [0]–[15] run, at #field[48]/[49] on Page2.
        /// </summary>
        [PdfKey("topmostSubform[0]", new[] { "Page2[0]" }, "#field[48]", "CheckBox")]
        public bool Is_21n_True { get; set; }

        [PdfKey("topmostSubform[0]", new[] { "Page2[0]" }, "#field[49]", "CheckBox")]
        public bool Is_21n_False { get; set; }

        /// <summary>
        /// Each part of the certification date has its own field group, TextField25[0],
        /// TextField26[0] and TextField27[0]. The birth date, by contrast, uses one group with
        /// three indices.
        /// </summary>
        [PdfKey("topmostSubform[0]", new[] { "Page2[0]" }, "TextField25[0]", "Text")]
        public string CertificationDateMonth { get; set; }

        [PdfKey("topmostSubform[0]", new[] { "Page2[0]" }, "TextField26[0]", "Text")]
        public string CertificationDateDay { get; set; }

        [PdfKey("topmostSubform[0]", new[] { "Page2[0]" }, "TextField27[0]", "Text")]
        public string CertificationDateYear { get; set; }

        /// <summary>
        /// This is the only property whose kind is SignatureField. It is declared alongside the
        /// Page2 certification date, but it points to Page3, and it is typed as a string.
        /// </summary>
        [PdfKey("topmostSubform[0]", new[] { "Page3[0]" }, "SignatureField1[0]", "SignatureField")]
        public string CertificationSignature { get; set; }
        #endregion

        #region Section E

        /// <summary>
        /// The firearm-type choice is three independent bools on CheckBox4[0]–[2] of Page2.
        /// </summary>
        [PdfKey("topmostSubform[0]", new[] { "Page2[0]" }, "CheckBox4[0]", "CheckBox")]
        public bool IsFirearmHandgun { get; set; }

        [PdfKey("topmostSubform[0]", new[] { "Page2[0]" }, "CheckBox4[1]", "CheckBox")]
        public bool IsFirearmLonggun { get; set; }

        [PdfKey("topmostSubform[0]", new[] { "Page2[0]" }, "CheckBox4[2]", "CheckBox")]
        public bool IsFirearmOther { get; set; }

        /// <summary>
        /// The gun-show fields share TextField12 with the identification fields. Indices [0], [4],
        /// [5], [6] and [1] hold the show's name, address, county, ZIP and city/state/ZIP, while
        /// [2] and [3] hold the issuing authority and the ID number. Adding a field to either set
        /// means checking the whole TextField12 index range for clashes.
        /// </summary>
        [PdfKey("topmostSubform[0]", new[] { "Page2[0]" }, "TextField12[0]", "Text")]
        public string GunShowOrFunctionName { get; set; }

        [PdfKey("topmostSubform[0]", new[] { "Page2[0]" }, "TextField12[4]", "Text")]
        public string GunShowOrAddress { get; set; }

        [PdfKey("topmostSubform[0]", new[] { "Page2[0]" }, "TextField12[5]", "Text")]
        public string GunShowOrCounty { get; set; }

        [PdfKey("topmostSubform[0]", new[] { "Page2[0]" }, "TextField12[6]", "Text")]
        public string GunShowOrZip { get; set; }

        [PdfKey("topmostSubform[0]", new[] { "Page2[0]" }, "TextField12[1]", "Text")]
        public string GunShowOrFunctionCityStateZip { get; set; }

        [PdfKey("topmostSubform[0]", new[] { "Page2[0]" }, "TextField12[2]", "Text")]
        public string IssuingAuthrotityTypeOfIdentification { get; set; }

        [PdfKey("topmostSubform[0]", new[] { "Page2[0]" }, "TextField12[3]", "Text")]
        public string NumberOnIdentification { get; set; }

        /// <summary>
        /// The expiration date uses TextField13[0]–[2]. The NICS transmission date below continues
        /// the same group at [3]–[5].
        /// </summary>
        [PdfKey("topmostSubform[0]", new[] { "Page2[0]" }, "TextField13[0]", "Text")]
        public string IdentificationExpirationDateMonth { get; set; }

        [PdfKey("topmostSubform[0]", new[] { "Page2[0]" }, "TextField13[1]", "Text")]
        public string IdentificationExpirationDateDay { get; set; }

        [PdfKey("topmostSubform[0]", new[] { "Page2[0]" }, "TextField13[2]", "Text")]
        public string IdentificationExpirationDateYear { get; set; }

        [PdfKey("topmostSubform[0]", new[] { "Page2[0]" }, "TextField14[0]", "Text")]
        public string SupplementalGovenmentIssuedDocument { get; set; }

        /// <summary>
        /// The permanent change of station details fill TextField23[0]–[2]. The effective date here
        /// is one string, not split into parts like the other three-part dates.
        /// </summary>
        [PdfKey("topmostSubform[0]", new[] { "Page2[0]" }, "TextField23[0]", "Text")]
        public string PermanentChangeOfStationBaseCityState { get; set; }

        [PdfKey("topmostSubform[0]", new[] { "Page2[0]" }, "TextField23[1]", "Text")]
        public string PermanentChangeOfStationEffectiveDate { get; set; }

        [PdfKey("topmostSubform[0]", new[] { "Page2[0]" }, "TextField23[2]", "Text")]
        public string PermanentChangeOfStationOrderNumber { get; set; }

        [PdfKey("topmostSubform[0]", new[] { "Page2[0]" }, "TextField24[0]", "Text")]
        public string NonImmigrantExceptionProhibDocType { get; set; }

        /// <summary>
        /// These three strings continue the TextField13 group after the identification expiration
        /// date, at [3], [4] and [5].
        /// </summary>
        [PdfKey("topmostSubform[0]", new[] { "Page2[0]" }, "TextField13[3]", "Text")]
        public string DateBuyerIdTrasmissionNicsOrStateMonth { get; set; }

        [PdfKey("topmostSubform[0]", new[] { "Page2[0]" }, "TextField13[4]", "Text")]
        public string DateBuyerIdTrasmissionNicsOrStateDay { get; set; }

        [PdfKey("topmostSubform[0]", new[] { "Page2[0]" }, "TextField13[5]", "Text")]
        public string DateBuyerIdTrasmissionNicsOrStateYear { get; set; }

        [PdfKey("topmostSubform[0]", new[] { "Page2[0]" }, "TextField15[0]", "Text")]
        public string NicsOrStateTransactionNumber { get; set; }

        /// <summary>
        /// The four NICS response boxes are CheckBox2[0]–[3] in declared order: cancelled, denied,
        /// proceed, delayed. Page1 uses the same names for its race and citizenship boxes, and only
        /// the Page2[0] path separates them.
        /// </summary>
        [PdfKey("topmostSubform[0]", new[] { "Page2[0]" }, "CheckBox2[0]", "CheckBox")]
        public bool IsNicsOrStateAgencyResponseCancelled { get; set; }

        [PdfKey("topmostSubform[0]", new[] { "Page2[0]" }, "CheckBox2[1]", "CheckBox")]
        public bool IsNicsOrStateAgencyResponseDenied { get; set; }

        [PdfKey("topmostSubform[0]", new[] { "Page2[0]" }, "CheckBox2[2]", "CheckBox")]
        public bool IsNicsOrStateAgencyResponseProceed { get; set; }

        [PdfKey("topmostSubform[0]", new[] { "Page2[0]" }, "CheckBox2[3]", "CheckBox")]
        public bool IsNicsOrStateAgencyResponseDelayed { get; set; }

        /// <summary>
        /// The transfer date is a single text string rather than month, day and year parts.
        /// </summary>
        [PdfKey("topmostSubform[0]", new[] { "Page2[0]" }, "TextField16[0]", "Text")]
        public string NicsOrStateAgencyResponseTransferDate { get; set; }

        /// <summary>
        /// The prior-transfer answers sit in two different groups: "proceed" is CheckBox1[1] and
        /// "none" is CheckBox2[5], both on Page2.
        /// </summary>
        [PdfKey("topmostSubform[0]", new[] { "Page2[0]" }, "CheckBox1[1]", "CheckBox")]
        public bool IsPriorTransferNicsOrStateAgencyResponseProceed { get; set; }

        [PdfKey("topmostSubform[0]", new[] { "Page2[0]" }, "CheckBox2[5]", "CheckBox")]
        public bool IsPriorTransferNicsOrStateAgencyResponseNone { get; set; }

        /// <summary>
        /// DateField5[0]–[2] are tagged with kind Text, the same kind as ordinary text boxes, so
        /// the three prior-response dates are held as strings.
        /// </summary>
        [PdfKey("topmostSubform[0]", new[] { "Page2[0]" }, "DateField5[0]", "Text")]
        public string PriorTransferNicsOrStateAgencyResponseProceedDate { get; set; }

        [PdfKey("topmostSubform[0]", new[] { "Page2[0]" }, "DateField5[1]", "Text")]
        public string PriorTransferNicsOrStateAgencyResponseDeniedDate { get; set; }

        [PdfKey("topmostSubform[0]", new[] { "Page2[0]" }, "DateField5[2]", "Text")]
        public string PriorTransferNicsOrStateAgencyResponseCancelledDate { get; set; }

        /// <summary>
        /// The after-transfer date is DateField2[0]. Its outcome boxes continue CheckBox2 at [6],
        /// [7] and [8] for proceed, denied and cancelled, an order unlike the [0]–[3] group above,
        /// where cancelled comes first.
        /// </summary>
        [PdfKey("topmostSubform[0]", new[] { "Page2[0]" }, "DateField2[0]", "Text")]
        public string AfterNicsOrStateAgencyTransferResponseDate { get; set; }

        [PdfKey("topmostSubform[0]", new[] { "Page2[0]" }, "CheckBox2[6]", "CheckBox")]
        public bool IsAfterNicsOrStateAgencyTransferResponseProceed { get; set; }

        [PdfKey("topmostSubform[0]", new[] { "Page2[0]" }, "CheckBox2[7]", "CheckBox")]
        public bool IsAfterNicsOrStateAgencyTransferResponseDenied { get; set; }

        [PdfKey("topmostSubform[0]", new[] { "Page2[0]" }, "CheckBox2[8]", "CheckBox")]
        public bool IsAfterNicsOrStateAgencyTransferResponseCancelled { get; set; }

        /// <summary>
        /// The examiner name, Brady number and completing employee fill TextField17[0]–[2] on
        /// Page2.
        /// </summary>
        [PdfKey("topmostSubform[0]", new[] { "Page2[0]" }, "TextField17[0]", "Text")]
        public string NicsExaminerName { get; set; }

        [PdfKey("topmostSubform[0]", new[] { "Page2[0]" }, "TextField17[1]", "Text")]
        public string NicsExaminerBradyNumber { get; set; }

        [PdfKey("topmostSubform[0]", new[] { "Page2[0]" }, "TextField17[2]", "Text")]
        public string NicsCheckCompletionCheckFflEmployee { get; set; }


        /// <summary>
        /// On Page3 the background-check exemption is CheckBox5[1] and the permit exemption is
        /// CheckBox5[0], the reverse of the declaration order.
        /// </summary>
        [PdfKey("topmostSubform[0]", new[] { "Page3[0]" }, "CheckBox5[1]", "CheckBox")]
        public bool IsNoNicsCheckRequiredBecauseBackgroundCheck { get; set; }

        [PdfKey("topmostSubform[0]", new[] { "Page3[0]" }, "CheckBox5[0]", "CheckBox")]
        public bool IsNoNicsCheckRequiredBecauseValidPermit { get; set; }

        /// <summary>
        /// Page3 reuses TextField17[0] for the permit type. Only the page element separates it from
        /// NicsExaminerName on Page2.
        /// </summary>
        [PdfKey("topmostSubform[0]", new[] { "Page3[0]" }, "TextField17[0]", "Text")]
        public string NoNicsCheckRequiredBecauseValidPermitStatePermitType { get; set; }

        /// <summary>
        /// The permit issuance and expiration dates are DateField3[0] and [1]. Each is a single
        /// Text-kind string.
        /// </summary>
        [PdfKey("topmostSubform[0]", new[] { "Page3[0]" }, "DateField3[0]", "Text")]
        public string NoNicsCheckRequiredBecauseValidPermitStateIssuanceDate { get; set; }

        [PdfKey("topmostSubform[0]", new[] { "Page3[0]" }, "DateField3[1]", "Text")]
        public string NoNicsCheckRequiredBecauseValidPermitStateExpirationDate { get; set; }

        [PdfKey("topmostSubform[0]", new[] { "Page3[0]" }, "TextField18[0]", "Text")]
        public string NoNicsCheckRequiredBecauseValidPermitStateIssuancePermitNumber { get; set; }


        /// <summary>
        /// Like the certification date, the recertification date puts each part in its own group:
        /// TextField28[0], TextField29[0] and TextField30[0].
        /// </summary>
        [PdfKey("topmostSubform[0]", new[] { "Page3[0]" }, "TextField28[0]", "Text")]
        public string DateRecertificationMonth { get; set; }

        [PdfKey("topmostSubform[0]", new[] { "Page3[0]" }, "TextField29[0]", "Text")]
        public string DateRecertificationDay { get; set; }

        [PdfKey("topmostSubform[0]", new[] { "Page3[0]" }, "TextField30[0]", "Text")]
        public string DateRecertificationYear { get; set; }

        /// <summary>
        /// TextField19[0] and [1] here are Page3 fields. They are unrelated to the Page1 firearm
        /// grid that uses the same group name.
        /// </summary>
        [PdfKey("topmostSubform[0]", new[] { "Page3[0]" }, "TextField19[0]", "Text")]
        public string ForUseByLicensee { get; set; }

        [PdfKey("topmostSubform[0]", new[] { "Page3[0]" }, "TextField19[1]", "Text")]
        public string SellerCorpNameAddressAndFederalFirearmLicNumber { get; set; }

        /// <summary>
        /// The seller's name and the transfer date share TextField20 on Page3: [0] is the name and
        /// [1]–[3] are month, day and year. Page1's TextField20[0] is a different field, the
        /// line-numbers text.
        /// </summary>
        [PdfKey("topmostSubform[0]", new[] { "Page3[0]" }, "TextField20[0]", "Text")]
        public string SellerFullName { get; set; }

        [PdfKey("topmostSubform[0]", new[] { "Page3[0]" }, "TextField20[1]", "Text")]
        public string DateTransferredMonth { get; set; }

        [PdfKey("topmostSubform[0]", new[] { "Page3[0]" }, "TextField20[2]", "Text")]
        public string DateTransferredDay { get; set; }

        [PdfKey("topmostSubform[0]", new[] { "Page3[0]" }, "TextField20[3]", "Text")]
        public string DateTransferredYear { get; set; }

        #endregion
    }
}
