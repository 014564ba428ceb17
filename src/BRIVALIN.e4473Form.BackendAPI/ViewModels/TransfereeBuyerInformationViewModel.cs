namespace BRIVALIN.e4473Form.BackendAPI.ViewModels
{
    public class TransfereeBuyerInformationViewModel
    {
        public string BuyerLastName { get; set; }

        public string BuyerFirstName { get; set; }

        public string BuyerMiddleName { get; set; }
        /// <summary>
        ///   Prevailing permanent residence (mo., state and city) - these are three separate fields
        /// </summary>
        public string BuyerStreetAddress { get; set; }
        public string BuyerZipCode { get; set; }
        public string BuyerCity { get; set; }
        public string BuyerState { get; set; }
        public string BuyerCounty { get; set; }

        /// <summary>
        ///   Place of Birth (US Only) (enable when User "Prevailing permanent residence (mo., state and city)" option is checked as "United States") - these are two separate fields
        /// </summary>
        //If the buyer is a US Territory such as PR or GU then those fields are used for the PobBuyerState and PobBuyerCity.
        public string PobBuyerState { get; set; }
        public string PobBuyerCity { get; set; }

        /// <summary>
        ///  Prevailing permanent residence (mo., state and city) - these are five separate fields
        /// </summary>
        public string BuyerSecondaryAddress { get; set; }
        public string BuyerSecondaryZipCode { get; set; }
        public string BuyerSecondaryCity { get; set; }
        public string BuyerSecondaryState { get; set; }
        public string BuyerSecondaryCounty { get; set; }

        /// <summary>
        ///   Place of Birth (US Only) (enable when User "Prevailing permanent residence (mo., state and city)" option is checked as "Other (including U.S. Territories)") - these are two separate fields
        /// </summary>
        public string PobBuyerCountry { get; set; }


        /// <summary>
        /// Height comes both as one string and as feet and inches. Weight is in pounds only.
        /// </summary>
        public string BuyerHeight { get; set; }
        public string BuyerHeightFeet { get; set; }
        public string BuyerHeightInches { get; set; }
        public string BuyerWeightPounds { get; set; }
        public string BuyerSex { get; set; }
        public string BuyerResideInCityLimits { get; set; }
        /// <summary>
        /// Date of birth arrives whole and split into month, day and year. Nothing here keeps them
        /// consistent.
        /// </summary>
        public string BuyerDOB { get; set; }
        public string BuyerDOBMonth { get; set; }
        public string BuyerDOBDay { get; set; }
        public string BuyerDOBYear { get; set; }
        /// <summary>
        /// The SSN and UPIN are strings, so leading zeros are kept as entered.
        /// </summary>
        public string BuyerSSNumber { get; set; }
        public string BuyerUpin { get; set; }
        public string BuyerEthnicity { get; set; }
        /// <summary>
        /// Race and citizenship are arrays so that more than one can be chosen. Either may be null
        /// when not sent.
        /// </summary>
        public string[] BuyerRace { get; set; }
        public string[] BuyerCitizenship { get; set; }
        public CountryGroup[] BuyerCitizenshipCountries { get; set; }
        /// <summary>
        /// Ethnicity is carried both here and in BuyerEthnicity.
        /// </summary>
        public string IsHispanicOrLatino { get; set; }
        public string BuyerAlienPrefix { get; set; }
        public string BuyerAlienRecordNumber { get; set; }
        /// <summary>
        /// Alias for (including territory, possession or province)
        /// </summary>
        public string PlaceOfBirth { get; set; }
    }


    /// <summary>
    /// Pairs a country's display text with its value. Both are plain strings.
    /// </summary>
    public class CountryGroup
    {
        public string Text { get; set; }
        public string Value { get; set; }
    }
}
