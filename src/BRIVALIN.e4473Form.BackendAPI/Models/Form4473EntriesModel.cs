/*
 * Copies a client submission of a firearm transfer form into a form-data model, then writes that
 * model into a PDF template and returns the path of the generated file. MakeForm4 sets the order:
 * GatherFormDataFromViewModel fills the private form4473Data instance section by section, and
 * InsertFirearmInfo spreads the firearm list over numbered properties by reflection. SetFileIO
 * then opens the template stream and picks a unique output path, and a PdfService fills and
 * exposes the PDF. Yes/no answers become paired true/false checkbox flags through
 * ConvertYesNoToBool and IsNonResponseRequired. Choice groups set a flag only when a string
 * matches, so unmatched input leaves every flag in the group at its earlier value.
 */
using System;
using System.IO;
using System.Linq;
using BRIVALIN.e4473Form.BackendAPI.ViewModels;
using BRIVALIN.e4473Form.Data;
using BRIVALIN.e4473Form.Data.Models;

namespace BRIVALIN.e4473Form.BackendAPI.Models
{
    /// <summary>
    /// Holds one form-data model and the file paths used to render it; the model is created once
    /// per instance, so the instance keeps state across calls.
    /// </summary>
    public class Form4473EntriesModel
    {
        /// <summary>
        /// Created only in the constructor and never replaced, so a second
        /// GatherFormDataFromViewModel call writes over the first call's values instead of starting
        /// from a blank model; fields the second call skips keep their old values.
        /// </summary>
        private Form4473Model form4473Data;  // populated by GatherFormDataFromViewModel()

        /// <summary>
        /// Property suffix N maps to firearmData[N - 1]; for example, Model1 takes
        /// firearmData[0].Model and SerialNumber3 takes firearmData[2].SerialNumber.
        /// </summary>
        private const int FirearmsFormStartIndex = 1;  // Form has #1, #2 etc. while firearms array is zero-based. So start Firearms[FirearmsFormStartindex]

        /// <summary>
        /// Opened by SetFileIO on the PDF template and handed to the PdfService constructor in
        /// MakeForm4.
        /// </summary>
        public FileStream BaseFileStream { get; set; }
        /// <summary>
        /// Chosen by SetFileIO before the PdfService is built; MakeForm4 returns the service's own
        /// OutputFilePath property rather than reading this one.
        /// </summary>
        public string OutputFilePath { get; set; }

        /// <summary>
        /// Number of firearm entries the client sent, or 0 when the array is null; it is kept apart
        /// from TotalNumberFirearmsTransferred, which is copied from the client value without
        /// reference to this count.
        /// </summary>
        public int FirearmsTotal { get; set; }

        /// <summary>
        /// default constructor
        /// </summary>
        public Form4473EntriesModel()
        {
            // The only place the model is created, so every later step writes into this single
            // object.
            form4473Data = new Form4473Model();
        }


        #region Firearm Section

        /// <summary>
        /// This will loop through the list of firearms in the firearm set from the client
        /// and insert them into our form model.
        /// </summary>
        private static void InsertFirearmInfo(Firearm[] firearmData, Form4473Model model)
        {
            // our fields are one based, since the form has "1, 2, etc." for the column numbers
            // rather than "0, 1, ... n". The fields in the quesion one entries table can
            // have up to four entries, so knowing the starting spot and the starting text
            // for the property names allows us to loop and build our fields with the
            // appropriate values. This saves us from having to make 100 line long 
            // GatherFormDataFromViewModel() method, and possibly manually type 100
            // entries wrong.

            int offset = FirearmsFormStartIndex; // 1
            // A null or empty list returns before any reflection runs, which leaves every numbered
            // firearm property at whatever value it already had.
            if (firearmData == null || firearmData.Length == 0)
                return;

            // for Manufacturer and Importer, they are concatted in the form
            model.GetType().GetProperties().Where(pi => pi.PropertyType == typeof(string) && pi.Name.StartsWith("ManufacturerAndImporter")).ToList().ForEach(pi =>
            {
                // Takes everything after the prefix as the column number, so
                // ManufacturerAndImporter2 yields "2".
                string stringNum = pi.Name.Substring("ManufacturerAndImporter".Length);  // get the number suffix of the property name
                
                // Every string property whose name starts with this prefix must end in digits
                // only; otherwise Int32.Parse throws a FormatException and the whole gather stops.
                int num = Int32.Parse(stringNum);
                // Fills only the columns that have a firearm. With two firearms and offset 1,
                // columns 1 and 2 are set and 3 and up are left as they are. The value is the
                // manufacturer, plus " / " and the importer when the importer is non-empty:
                // manufacturer "X" with importer "Y" gives "X / Y", and with a null importer gives
                // "X".
                if (num >= offset && num < firearmData.Length + offset)
                {
                    // if arg is null, then these will be written into the property value anyway
                    pi.SetValue(model, firearmData[num-offset].Manufacturer + (string.IsNullOrEmpty(firearmData[num-offset].Importer) ? "" : $" / {firearmData[num-offset].Importer}"));
                }
            });

            // for single valued fields, just need to match name suffixes via ParseInt -- only set if there
            // were firearms given
            model.GetType().GetProperties().Where(pi => pi.PropertyType == typeof(string) && pi.Name.StartsWith("Model")).ToList().ForEach(pi =>
            {
                // Same suffix scheme as the manufacturer pass; any string property starting with
                // "Model" takes part, so its suffix must parse as an integer.
                string stringNum = pi.Name.Substring("Model".Length);  // get the number suffix of the property name
                
                // Throws a FormatException on a non-numeric suffix, as in the other passes.
                int num = Int32.Parse(stringNum);
                // Same bounds test as the manufacturer pass: columns from 1 up to the firearm
                // count.
                if (num >= offset && num < firearmData.Length + offset)
                {
                    // Copied as given, so a null model on a firearm entry sets the column to null.
                    pi.SetValue(model, firearmData[num-offset].Model);
                }
            });

            // Firearm type column, filled with the same suffix-to-index mapping as the other
            // passes.
            model.GetType().GetProperties().Where(pi => pi.PropertyType == typeof(string) && pi.Name.StartsWith("FirearmType")).ToList().ForEach(pi =>
            {
                // The suffix after "FirearmType" is the column number, so FirearmType4 maps to
                // firearmData[3].
                string stringNum = pi.Name.Substring("FirearmType".Length);  // get the number suffix of the property name
                // Needs a numeric suffix on every matching property, or Int32.Parse throws.
                int num = Int32.Parse(stringNum);
                // Columns past the number of supplied firearms are skipped and keep their earlier
                // values.
                if (num >= offset && num < firearmData.Length + offset)
                {
                    // The view model's Type goes into the FirearmType column without any change.
                    pi.SetValue(model, firearmData[num-offset].Type);
                }
            });

            // Caliber or gauge column, filled with the same suffix-to-index mapping.
            model.GetType().GetProperties().Where(pi => pi.PropertyType == typeof(string) && pi.Name.StartsWith("CaliberOrGauge")).ToList().ForEach(pi =>
            {
                // The suffix after "CaliberOrGauge" gives the one-based column number.
                string stringNum = pi.Name.Substring("CaliberOrGauge".Length);  // get the number suffix of the property name
                // Parsing fails with an exception on any non-numeric suffix.
                int num = Int32.Parse(stringNum);
                // Writes only where a matching firearm entry exists.
                if (num >= offset && num < firearmData.Length + offset)
                {
                    // Copied as given, null included.
                    pi.SetValue(model, firearmData[num-offset].CaliberOrGauge);
                }
            });


            // Serial number column, the last of the per-firearm passes.
            model.GetType().GetProperties().Where(pi => pi.PropertyType == typeof(string) && pi.Name.StartsWith("SerialNumber")).ToList().ForEach(pi =>
            {
                // The suffix after "SerialNumber" gives the column, so SerialNumber1 maps to the
                // first firearm.
                string stringNum = pi.Name.Substring("SerialNumber".Length);  // get the number suffix of the property name
                // A non-numeric suffix makes Int32.Parse throw.
                int num = Int32.Parse(stringNum);
                // Same range test as the other passes.
                if (num >= offset && num < firearmData.Length + offset)
                {
                    // Copied as given from the firearm entry.
                    pi.SetValue(model, firearmData[num-offset].SerialNumber);
                }
            });
        }

        #endregion Firearm Section


        /// <summary>
        /// Load an array of some/all of the fields of model using their corresponding fields in the view model.
        /// </summary>
        /// <param name="form4473DTO">All of the non-document fields.</param>
        public void GatherFormDataFromViewModel(Form4473ViewSubmissionModel form4473DTO)
        {
            // The firearm, buyer and questionnaire sections are later read without null checks, so
            // they must be present. The certification, seller and seller-verification sections are
            // checked for null before use.
            FirearmDescriptionViewModel fireDes = form4473DTO.FirearmDescriptionViewModel;
            TransfereeBuyerInformationViewModel buyerInfo = form4473DTO.TransfereeBuyerInformationViewModel;
            TransfereeBuyerQuestionnaireViewModel buyerQuestionnaireInfo = form4473DTO.TransfereeBuyerQuestionnaireViewModel;
            TransferorSellerVerificationViewModel sellerVerificationInfo = form4473DTO.TransferorSellerVerificationViewModel;
            TransferorSellerInformationViewModel sellerInfo = form4473DTO.TransferorSellerInformationViewModel;
            CertificationViewModel certificationInfo = form4473DTO.CertificationViewModel;

            // Writes the certification section's ToString to the console; an empty string is
            // appended when the section is null.
            Console.WriteLine("form4473Data.CertificationInfo:-------------" + certificationInfo?.ToString());
            // Logs only whether a signature exists ("none" or "given"), not the signature itself.
            Console.WriteLine("form4473Data.CertificationSignature:-------------" + (string.IsNullOrEmpty(certificationInfo?.CertificationSignature) ? "none" : "given"));

            // make sure the signature is not null
            if(certificationInfo?.CertificationSignature != null) form4473Data.CertificationSignature = certificationInfo.CertificationSignature;


            // make sure that the values returned are non-null and update our model
            Console.WriteLine("certificationInfo.CertificationInfoData: " + certificationInfo?.CertificationInfoData?.ToString());
            // The day is copied only when both the certification data and the day are non-null;
            // otherwise it is logged and the model keeps its earlier value.
            if ( (certificationInfo?.CertificationInfoData != null) && (certificationInfo.CertificationInfoData.DateOfCertificationDay != null) )
            {
                // Console trace of the incoming day value before it is stored.
                Console.WriteLine("certificationInfo.CertificationInfoData.DateOfCertificationDay: " + certificationInfo.CertificationInfoData.DateOfCertificationDay);
                // Stored without any format or range check.
                form4473Data.CertificationDateDay = certificationInfo.CertificationInfoData.DateOfCertificationDay;
            }
            else
            {
                // No model field changes on this branch; only the console message is written.
                Console.WriteLine("certificationInfo.CertificationInfoData.DateOfCertificationDay is null! ");
            }

            // The month follows the same guard as the day, but without a log line in either
            // branch.
            if ( (certificationInfo?.CertificationInfoData != null) && (certificationInfo.CertificationInfoData.DateOfCertificationMonth != null) )
            {
                // Stored as given from the certification data.
                form4473Data.CertificationDateMonth = certificationInfo.CertificationInfoData.DateOfCertificationMonth;
            }

            // The year follows the same guard; a missing year leaves the earlier value in place.
            if ( (certificationInfo?.CertificationInfoData != null) && (certificationInfo.CertificationInfoData.DateOfCertificationYear != null) )
            {
                // Stored as given from the certification data.
                form4473Data.CertificationDateYear = certificationInfo.CertificationInfoData.DateOfCertificationYear;
            }

            // seller info
            form4473Data.SellerTransactionSerialNumber = sellerInfo != null ? sellerInfo.TransferorSellerTransactionSerialNumber : "";





            // firearm descriptions and firearm counts
            InsertFirearmInfo(fireDes.Firearms, form4473Data);
            // Counts the supplied entries, falling back to 0 for a null array so a missing list
            // does not throw here.
            FirearmsTotal = fireDes.Firearms != null ? fireDes.Firearms.Length : 0;
            // Copied from the client as given; it is not checked against FirearmsTotal.
            form4473Data.TotalNumberFirearmsTransferred = fireDes.TotalTransferredFirearms;

            // The pawn-redemption flag is copied straight from the firearm section.
            form4473Data.IsCheckPartTransactionPawnRedemption = fireDes.TransactionIsPawnRedemption;

            // Line numbers are copied as the client sent them, with no parsing.
            form4473Data.LineNumbersFromQuestion1 = fireDes.PawnRedemptionFirearms;

            // The private-party-transfer flag is copied straight from the firearm section.
            form4473Data.CheckTransactionFacilitatePrivatePartyTransfer = fireDes.TransactionIsPrivatePartyTransfer;

            // buyer info
            form4473Data.BuyerLastName = buyerInfo.BuyerLastName;
            // Buyer name parts are copied one-to-one with no trimming.
            form4473Data.BuyerFirstName = buyerInfo.BuyerFirstName;
            // Middle name is copied as given, null included.
            form4473Data.BuyerMiddleName = buyerInfo.BuyerMiddleName;
            // The view model's street address goes into the number-and-street field.
            form4473Data.BuyerNumberStreetAddress = buyerInfo.BuyerStreetAddress;
            // City copied as given.
            form4473Data.BuyerCity = buyerInfo.BuyerCity;
            // State copied as given.
            form4473Data.BuyerState = buyerInfo.BuyerState;
            // ZIP code copied as given.
            form4473Data.BuyerZipCode = buyerInfo.BuyerZipCode;
            // The county value fills the county, parish or borough field.
            form4473Data.BuyerCountyParishBorough = buyerInfo.BuyerCounty;


            // Secondary address fields are copied whether or not the client filled them, so empty
            // or null values pass through.
            form4473Data.BuyerNumberStreetAddressSecondary = buyerInfo.BuyerSecondaryAddress;
            // Secondary city, copied as given.
            form4473Data.BuyerCitySecondary = buyerInfo.BuyerSecondaryCity;
            // Secondary state, copied as given.
            form4473Data.BuyerStateSecondary = buyerInfo.BuyerSecondaryState;
            // Secondary ZIP code, copied as given.
            form4473Data.BuyerZipCodeSecondary = buyerInfo.BuyerSecondaryZipCode;
            // Secondary county, copied as given.
            form4473Data.BuyerCountyParishBoroughSecondary = buyerInfo.BuyerSecondaryCounty;


            // these are radial - one of them is true, per the spec, based on our selection
            switch (buyerInfo.BuyerResideInCityLimits.ToUpper())
            {
                // The match ignores case because of ToUpper, so "yes", "Yes" and "YES" all tick
                // Yes. Any other text sets none of the three flags.
                case "YES": form4473Data.IsResideInCityLimitsYes = true; break;
                // Ticks only the No flag.
                case "NO": form4473Data.IsResideInCityLimitsNo = true; break;
                // Ticks only the Unknown flag.
                case "UNKNOWN": form4473Data.IsResideInCityLimitsUnknown = true; break;
            }


            // place of birth - either a city and a state, or else a foreign country
            if (!string.IsNullOrEmpty(buyerInfo.PobBuyerCity) && !string.IsNullOrEmpty(buyerInfo.PobBuyerState))
            {
                // Used only when both city and state are non-empty, giving for example "Dayton,
                // OH"; the foreign-country field is then left untouched.
                form4473Data.BuyerPlaceOfBirthCityState = $"{buyerInfo.PobBuyerCity}, {buyerInfo.PobBuyerState}";
            }
            else
            {
                // If either the city or the state is empty, the country is used instead, even if
                // the country is itself null.
                form4473Data.BuyerPlaceOfBirthForeignCountry = buyerInfo.PobBuyerCountry;
            }

            // Feet and inches are kept in separate fields, so a height of 5 ft 11 in is stored as
            // 5 and 11.
            form4473Data.BuyerHeightFeet = buyerInfo.BuyerHeightFeet;  // two form field sized entries
            // Inches, copied as given.
            form4473Data.BuyerHeightInches = buyerInfo.BuyerHeightInches;
            // Weight, copied as given.
            form4473Data.BuyerWeightPounds = buyerInfo.BuyerWeightPounds;

            // Case-insensitive match on three exact labels; any other value leaves all three sex
            // flags unset.
            switch (buyerInfo.BuyerSex.ToUpper())
            {
                // "male" in any casing sets only this flag.
                case "MALE": form4473Data.IsBuyerSexMale = true; break;
                // Ticks only the Female flag.
                case "FEMALE": form4473Data.IsBuyerSexFemale = true; break;
                // The hyphen must be present; "non binary" does not match.
                case "NON-BINARY": form4473Data.IsBuyerSexNonBinary = true; break;
            }

            // Date of birth parts are copied as three separate strings with no validation.
            form4473Data.BuyerBirthDateMonth = buyerInfo.BuyerDOBMonth;
            // Day of birth, copied as given.
            form4473Data.BuyerBirthDateDay = buyerInfo.BuyerDOBDay;
            // Year of birth, copied as given.
            form4473Data.BuyerBirthDateYear = buyerInfo.BuyerDOBYear;

            // Social security number, copied as given.
            form4473Data.BuyerSocialSecurityNumber = buyerInfo.BuyerSSNumber;
            // The UPIN value fills the UpinAmdId field.
            form4473Data.UpinAmdId = buyerInfo.BuyerUpin;

            // Only the two full labels match; a shortened or other value leaves both ethnicity
            // flags false.
            switch (buyerInfo.BuyerEthnicity.ToUpper())
            {
                // Ticks the Hispanic or Latino flag.
                case "HISPANIC OR LATINO": form4473Data.IsHispanicOrLatino = true; break;
                // Ticks the Not Hispanic or Latino flag.
                case "NOT HISPANIC OR LATINO": form4473Data.IsNotHispanicOrLatino = true; break;
            }

            // Race allows several choices, so each recognized entry sets its own flag and several
            // flags can end up true at once.
            foreach (string race in buyerInfo.BuyerRace)
            {
                // Upper-cases each entry so the labels below match in any casing.
                switch (race.ToUpper())
                {
                    // Matches only the full label text.
                    case "AMERICAN INDIAN OR ALASKA NATIVE": form4473Data.IsAmericanIndianOrAlaskanNative = true; break;
                    // Ticks the Asian flag.
                    case "ASIAN": form4473Data.IsAsian = true; break;
                    // Ticks the Black or African American flag.
                    case "BLACK OR AFRICAN AMERICAN": form4473Data.IsBlackOrAfricanAmerican = true; break;
                    // Matches only the full label text.
                    case "NATIVE HAWAIIAN OR OTHER PACIFIC ISLANDER": form4473Data.IsNativeHawianOrOtherPacificIslander = true; break;
                    // Ticks the White flag.
                    case "WHITE": form4473Data.IsWhite = true; break;
                    // Unrecognized race strings are ignored without error.
                    default:
                        break;
                }
            }

            // Both citizenship flags can be set if the list holds both labels.
            foreach (string citizenship in buyerInfo.BuyerCitizenship)
            {
                // Upper-cases each entry before matching the two labels.
                switch (citizenship.ToUpper())
                {
                    // The label must match exactly, punctuation included, after upper-casing.
                    case "UNITED STATES OF AMERICA (U.S.A)":
                        // Ticks the United States citizenship flag.
                        form4473Data.IsCitizenshipUnitedStates = true;
                        break;
                    // The label must match exactly, including the trailing colon.
                    case "OTHER COUNTRY / COUNTRIES (SPECIFY):":
                        // Set even when no countries are listed.
                        form4473Data.IsCitizenshipOtherCountryOrCountries = true;

                        // The country list is joined only when it is non-null and non-empty;
                        // otherwise the field keeps its earlier value.
                        if (buyerInfo.BuyerCitizenshipCountries != null && buyerInfo.BuyerCitizenshipCountries.Length > 0)
                        {
                            // citizenship multi-entries, each having a .Text property
                            var countryArray = buyerInfo.BuyerCitizenshipCountries.Select(x => x.Text).ToArray();
                            // Joins the Text values with a comma and a space, so entries "A" and
                            // "B" become "A, B".
                            form4473Data.BuyerCitizenshipCountryOrCountries = string.Join(", ", countryArray);
                        }

                        // Ends the Other Country case.
                        break;
                }
            }

            // Built only when the prefix is non-empty, as the prefix, a space and the record
            // number; prefix "P" with record "123" gives "P 123", and a null record gives "P ".
            if(!string.IsNullOrEmpty(buyerInfo.BuyerAlienPrefix))
            {
                // The record number is not checked for being empty.
                form4473Data.BuyerAlienRegistrationOrAdmissionNumber = $"{buyerInfo.BuyerAlienPrefix} {buyerInfo.BuyerAlienRecordNumber}";
            }

            // 21.    quesitonnaire 1a-l
            Console.WriteLine("Before if............ buyerQuestionnaireInfo.IsActualBuyerOfFirearms------------------------------------------:" + buyerQuestionnaireInfo.IsActualBuyerOfFirearms);
            // Question 21a is skipped entirely when the answer is empty, so both its flags keep
            // their earlier values.
            if (!string.IsNullOrEmpty(buyerQuestionnaireInfo.IsActualBuyerOfFirearms))
            {
                // For "No Response Required", both 21a flags are false. Otherwise "yes" gives True
                // = true and False = false, and any other text gives True = false and False =
                // true.
                form4473Data.Is_21a_True = IsNonResponseRequired(buyerQuestionnaireInfo.IsActualBuyerOfFirearms) ? false : ConvertYesNoToBool(buyerQuestionnaireInfo.IsActualBuyerOfFirearms);
                // Negates the same conversion used for the True flag, so outside the no-response
                // case exactly one of the pair is set.
                form4473Data.Is_21a_False = IsNonResponseRequired(buyerQuestionnaireInfo.IsActualBuyerOfFirearms) ? false : !ConvertYesNoToBool(buyerQuestionnaireInfo.IsActualBuyerOfFirearms);
            }

            // For 21b, "No Response Required" and an empty answer both leave both flags false. Any
            // other non-yes text, such as "maybe", gives True = false and False = true.
            form4473Data.Is_21b_True = IsNonResponseRequired(buyerQuestionnaireInfo.IsForSaleForCrime) ? false : ConvertYesNoToBool(buyerQuestionnaireInfo.IsForSaleForCrime);
            // The non-empty test stops a missing answer from ticking False.
            form4473Data.Is_21b_False = IsNonResponseRequired(buyerQuestionnaireInfo.IsForSaleForCrime) ? false : !string.IsNullOrEmpty(buyerQuestionnaireInfo.IsForSaleForCrime) && !ConvertYesNoToBool(buyerQuestionnaireInfo.IsForSaleForCrime);

            // Questions 21c through 21l do not check for "No Response Required", so that text
            // counts as a non-yes answer and ticks False.
            form4473Data.Is_21c_True = ConvertYesNoToBool(buyerQuestionnaireInfo.IsUnderIndictmentForFelony);
            // False is ticked only for a non-empty answer that is not yes; an empty answer leaves
            // both flags false.
            form4473Data.Is_21c_False = !string.IsNullOrEmpty(buyerQuestionnaireInfo.IsUnderIndictmentForFelony) && !ConvertYesNoToBool(buyerQuestionnaireInfo.IsUnderIndictmentForFelony);

            // Question 21d follows the same True and False pairing as 21c.
            form4473Data.Is_21d_True = ConvertYesNoToBool(buyerQuestionnaireInfo.IsConvictedForFelonyEvenUnderShorterSentence);
            // An empty answer leaves both 21d flags false.
            form4473Data.Is_21d_False = !string.IsNullOrEmpty(buyerQuestionnaireInfo.IsConvictedForFelonyEvenUnderShorterSentence) && !ConvertYesNoToBool(buyerQuestionnaireInfo.IsConvictedForFelonyEvenUnderShorterSentence);

            // Question 21e follows the same pairing.
            form4473Data.Is_21e_True = ConvertYesNoToBool(buyerQuestionnaireInfo.IsFugitiveFromJustice);
            // An empty answer leaves both 21e flags false.
            form4473Data.Is_21e_False = !string.IsNullOrEmpty(buyerQuestionnaireInfo.IsFugitiveFromJustice) && !ConvertYesNoToBool(buyerQuestionnaireInfo.IsFugitiveFromJustice);

            // Question 21f follows the same pairing.
            form4473Data.Is_21f_True = ConvertYesNoToBool(buyerQuestionnaireInfo.IsUnlawfulUserOfControlledSubstance);
            // An empty answer leaves both 21f flags false.
            form4473Data.Is_21f_False = !string.IsNullOrEmpty(buyerQuestionnaireInfo.IsUnlawfulUserOfControlledSubstance) && !ConvertYesNoToBool(buyerQuestionnaireInfo.IsUnlawfulUserOfControlledSubstance);

            // Question 21g follows the same pairing.
            form4473Data.Is_21g_True = ConvertYesNoToBool(buyerQuestionnaireInfo.IsAdjundicatedAsMentalDefective);
            // An empty answer leaves both 21g flags false.
            form4473Data.Is_21g_False = !string.IsNullOrEmpty(buyerQuestionnaireInfo.IsAdjundicatedAsMentalDefective) && !ConvertYesNoToBool(buyerQuestionnaireInfo.IsAdjundicatedAsMentalDefective);

            // Question 21h follows the same pairing.
            form4473Data.Is_21h_True = ConvertYesNoToBool(buyerQuestionnaireInfo.IsDishonorableDischargedFromArmedForces);
            // An empty answer leaves both 21h flags false.
            form4473Data.Is_21h_False = !string.IsNullOrEmpty(buyerQuestionnaireInfo.IsDishonorableDischargedFromArmedForces) && !ConvertYesNoToBool(buyerQuestionnaireInfo.IsDishonorableDischargedFromArmedForces);

            // Question 21i follows the same pairing.
            form4473Data.Is_21i_True = ConvertYesNoToBool(buyerQuestionnaireInfo.IsSubjectToAntiHarassmentOrder);
            // An empty answer leaves both 21i flags false.
            form4473Data.Is_21i_False = !string.IsNullOrEmpty(buyerQuestionnaireInfo.IsSubjectToAntiHarassmentOrder) && !ConvertYesNoToBool(buyerQuestionnaireInfo.IsSubjectToAntiHarassmentOrder);

            // Question 21j follows the same pairing.
            form4473Data.Is_21j_True = ConvertYesNoToBool(buyerQuestionnaireInfo.IsConvictedOfDomesticViolence);
            // An empty answer leaves both 21j flags false.
            form4473Data.Is_21j_False = !string.IsNullOrEmpty(buyerQuestionnaireInfo.IsConvictedOfDomesticViolence) && !ConvertYesNoToBool(buyerQuestionnaireInfo.IsConvictedOfDomesticViolence);

            // Question 21k follows the same pairing.
            form4473Data.Is_21k_True = ConvertYesNoToBool(buyerQuestionnaireInfo.IsUSCitizenshipRenounced);
            // An empty answer leaves both 21k flags false.
            form4473Data.Is_21k_False = !string.IsNullOrEmpty(buyerQuestionnaireInfo.IsUSCitizenshipRenounced) && !ConvertYesNoToBool(buyerQuestionnaireInfo.IsUSCitizenshipRenounced);

            // Question 21l follows the same pairing.
            form4473Data.Is_21l_True = ConvertYesNoToBool(buyerQuestionnaireInfo.IsIllegalAlien);
            // An empty answer leaves both 21l flags false.
            form4473Data.Is_21l_False = !string.IsNullOrEmpty(buyerQuestionnaireInfo.IsIllegalAlien) && !ConvertYesNoToBool(buyerQuestionnaireInfo.IsIllegalAlien);

            // Parts m.1 and m.2 are written only for non-empty answers; any non-yes text,
            // including "No Response Required", ticks False.
            if (!string.IsNullOrEmpty(buyerQuestionnaireInfo.IsAlienAdmittedUnderNonimmigrantVisa))
            {
                // "Yes" in any casing, with at most one stray space, ticks True.
                form4473Data.Is_21_m_1_True = ConvertYesNoToBool(buyerQuestionnaireInfo.IsAlienAdmittedUnderNonimmigrantVisa);
                // The negation of the same conversion, so exactly one m.1 flag is set.
                form4473Data.Is_21_m_1_False = !ConvertYesNoToBool(buyerQuestionnaireInfo.IsAlienAdmittedUnderNonimmigrantVisa);
            }

            // m.2 uses the same guard as m.1, so an empty answer leaves both flags at their
            // earlier values.
            if (!string.IsNullOrEmpty(buyerQuestionnaireInfo.IsAlienThatFallsWithinExceptions))
            {
                // Ticks True only for a yes answer.
                form4473Data.Is_21_m_2_True = ConvertYesNoToBool(buyerQuestionnaireInfo.IsAlienThatFallsWithinExceptions);
                // Ticks False for any other non-empty text.
                form4473Data.Is_21_m_2_False = !ConvertYesNoToBool(buyerQuestionnaireInfo.IsAlienThatFallsWithinExceptions);
            }

            // Question 21n follows the 21b rules: the no-response text and empty answers leave
            // both flags false.
            form4473Data.Is_21n_True = IsNonResponseRequired(buyerQuestionnaireInfo.IsForSaleOrDispostion) ? false : ConvertYesNoToBool(buyerQuestionnaireInfo.IsForSaleOrDispostion);
            // A non-empty answer that is not yes ticks False.
            form4473Data.Is_21n_False = IsNonResponseRequired(buyerQuestionnaireInfo.IsForSaleOrDispostion) ? false : !string.IsNullOrEmpty(buyerQuestionnaireInfo.IsForSaleOrDispostion) && !ConvertYesNoToBool(buyerQuestionnaireInfo.IsForSaleOrDispostion);

            //      22. Verification (assorted fields)
            if (sellerVerificationInfo != null)
            {
                // Several categories can be ticked at once; unrecognized text is ignored.
                foreach (string category in sellerVerificationInfo.CategoryOfFirearms)
                {
                    // Upper-cases each category so the labels below match in any casing.
                    switch (category.ToUpper())
                    {
                        // Ticks the Handgun flag.
                        case "HANDGUN": form4473Data.IsFirearmHandgun = true; break;
                        // The full parenthetical text must match after upper-casing.
                        case "LONG GUN (I.E., RIFLE OR SHOTGUN)": form4473Data.IsFirearmLonggun = true; break;
                        // The full parenthetical text must match after upper-casing.
                        case "OTHER FIREARM (E.G., FRAME, RECEIVER, ETC.)": form4473Data.IsFirearmOther = true; break;
                    }
                }

                // gun show - just multiple dialog fields
                form4473Data.GunShowOrFunctionName = sellerVerificationInfo.QualifyingGunShowSale.NameOfFunction ?? "";
                // Each gun show part falls back to an empty string when null. The
                // QualifyingGunShowSale object itself must be present.
                form4473Data.GunShowOrCounty = sellerVerificationInfo.QualifyingGunShowSale.County ?? "";
                // Address, or an empty string when null.
                form4473Data.GunShowOrAddress = sellerVerificationInfo.QualifyingGunShowSale.Address ?? "";
                // ZIP code, or an empty string when null.
                form4473Data.GunShowOrZip = sellerVerificationInfo.QualifyingGunShowSale.Zip ?? "";
                // Starts the combined field with the city alone; the state and ZIP are appended
                // below only if this is non-empty.
                form4473Data.GunShowOrFunctionCityStateZip = (sellerVerificationInfo.QualifyingGunShowSale.City ?? "");

                // The test reads the accumulated field, so an empty city skips both appends and
                // the field stays "".
                if (!string.IsNullOrEmpty(form4473Data.GunShowOrFunctionCityStateZip))
                {
                    // Appends the state after a comma and a space.
                    form4473Data.GunShowOrFunctionCityStateZip += (", " + sellerVerificationInfo.QualifyingGunShowSale.State);
                }

                // After the state append the field is always non-empty, so the ZIP is appended
                // too. City "Town", state "ST" and ZIP "12345" give "Town, ST, 12345".
                if (!string.IsNullOrEmpty(form4473Data.GunShowOrFunctionCityStateZip))
                {
                    // Appends the ZIP after a comma and a space.
                    form4473Data.GunShowOrFunctionCityStateZip += (", " + sellerVerificationInfo.QualifyingGunShowSale.Zip);
                }


                // Authority and ID type are joined by one space with no null fallback, so two
                // nulls give " ".
                form4473Data.IssuingAuthrotityTypeOfIdentification = sellerVerificationInfo.Identification.IssuingAuthority + " " + sellerVerificationInfo.Identification.TypeOfId;
                // ID number, or an empty string when null.
                form4473Data.NumberOnIdentification = sellerVerificationInfo.Identification.NumberOnId ?? "";
                // Expiration month, or an empty string when null.
                form4473Data.IdentificationExpirationDateMonth = sellerVerificationInfo.Identification.ExpirationDateOfIdMonth ?? "";
                // Expiration day, or an empty string when null.
                form4473Data.IdentificationExpirationDateDay = sellerVerificationInfo.Identification.ExpirationDateOfIdDay ?? "";
                // Expiration year, or an empty string when null.
                form4473Data.IdentificationExpirationDateYear = sellerVerificationInfo.Identification.ExpirationDateOfIdYear ?? "";

                // Supplemental document text, or an empty string when null.
                form4473Data.SupplementalGovenmentIssuedDocument = sellerVerificationInfo.SupplementalGovtIssuedDocumentation ?? "";

                // The PermanentChangeOfStation object must be present; the base city and state
                // falls back to an empty string.
                form4473Data.PermanentChangeOfStationBaseCityState = sellerVerificationInfo.PermanentChangeOfStation.PcsBaseCityAndState ?? "";
                // The effective date has no empty-string fallback, unlike its neighbours.
                form4473Data.PermanentChangeOfStationEffectiveDate = sellerVerificationInfo.PermanentChangeOfStation.PcsEffectiveDate;
                // Order number, or an empty string when null.
                form4473Data.PermanentChangeOfStationOrderNumber = sellerVerificationInfo.PermanentChangeOfStation.PcsOrderNumber ?? "";

                // Document type for the exception to the nonimmigrant alien prohibition, or an
                // empty string when null.
                form4473Data.NonImmigrantExceptionProhibDocType = sellerVerificationInfo.ExceptionToNonimmigrantAlienProhibition ?? "";


                // The NicsCheck object must be present; each date part falls back to an empty
                // string.
                form4473Data.DateBuyerIdTrasmissionNicsOrStateDay = sellerVerificationInfo.NicsCheck.DateBuyerIdTrasmissionNicsOrStateDay ?? "";
                // Month part, or an empty string when null.
                form4473Data.DateBuyerIdTrasmissionNicsOrStateMonth = sellerVerificationInfo.NicsCheck.DateBuyerIdTrasmissionNicsOrStateMonth ?? "";
                // Year part, or an empty string when null.
                form4473Data.DateBuyerIdTrasmissionNicsOrStateYear = sellerVerificationInfo.NicsCheck.DateBuyerIdTrasmissionNicsOrStateYear ?? "";

                // Transaction number, or an empty string when null.
                form4473Data.NicsOrStateTransactionNumber = sellerVerificationInfo.NicsCheck.NicsOrStateTransactionNumber ?? "";

                // The transfer date is built only when the month is non-empty, in month/day/year
                // order with slashes; an empty day or year still leaves its slash in place.
                if (!string.IsNullOrEmpty(sellerVerificationInfo.NicsCheck.DateBuyerTransferNicsOrStateMonth))
                {
                    // Joins month, day and year with slashes.
                    form4473Data.NicsOrStateAgencyResponseTransferDate = $"{sellerVerificationInfo.NicsCheck.DateBuyerTransferNicsOrStateMonth}/" +
                                                            $"{sellerVerificationInfo.NicsCheck.DateBuyerTransferNicsOrStateDay}/" +
                                                            $"{sellerVerificationInfo.NicsCheck.DateBuyerTransferNicsOrStateYear}";
                }

                // Console trace of the raw response value.
                Console.WriteLine("Before if............ sellerVerificationInfo.NicsCheck.NicsOrStateAgencyResponse:" + sellerVerificationInfo.NicsCheck.NicsOrStateAgencyResponse);

                // The comparisons are exact and case-sensitive, so "proceed" matches no branch. An
                // unmatched value leaves all four response flags untouched. Each matching branch
                // sets all four, so exactly one ends up true.
                if (sellerVerificationInfo.NicsCheck.NicsOrStateAgencyResponse == "Proceed")
                {
                    // Console trace for the Proceed branch.
                    Console.WriteLine("within Proceed, sellerVerificationInfo.NicsCheck.NicsOrStateAgencyResponse:" + sellerVerificationInfo.NicsCheck.NicsOrStateAgencyResponse);

                    // Ticks Proceed and clears the other three.
                    form4473Data.IsNicsOrStateAgencyResponseProceed = true;
                    // Cleared so a value left by an earlier call cannot remain.
                    form4473Data.IsNicsOrStateAgencyResponseDenied = false;
                    // Cleared in this branch.
                    form4473Data.IsNicsOrStateAgencyResponseCancelled = false;
                    // Cleared in this branch.
                    form4473Data.IsNicsOrStateAgencyResponseDelayed = false;
                }
                else if (sellerVerificationInfo.NicsCheck.NicsOrStateAgencyResponse == "Denied")
                {
                    // Console trace for the Denied branch.
                    Console.WriteLine("within Denied, sellerVerificationInfo.NicsCheck.NicsOrStateAgencyResponse:" + sellerVerificationInfo.NicsCheck.NicsOrStateAgencyResponse);
                    // Cleared in this branch.
                    form4473Data.IsNicsOrStateAgencyResponseProceed = false;
                    // Ticks Denied.
                    form4473Data.IsNicsOrStateAgencyResponseDenied = true;
                    // Cleared in this branch.
                    form4473Data.IsNicsOrStateAgencyResponseCancelled = false;
                    // Cleared in this branch.
                    form4473Data.IsNicsOrStateAgencyResponseDelayed = false;
                }
                else if (sellerVerificationInfo.NicsCheck.NicsOrStateAgencyResponse == "Cancelled")
                {
                    // Console trace for the Cancelled branch.
                    Console.WriteLine("within cancelled, sellerVerificationInfo.NicsCheck.NicsOrStateAgencyResponse:" + sellerVerificationInfo.NicsCheck.NicsOrStateAgencyResponse);
                    // Cleared in this branch.
                    form4473Data.IsNicsOrStateAgencyResponseProceed = false;
                    // Cleared in this branch.
                    form4473Data.IsNicsOrStateAgencyResponseDenied = false;
                    // Ticks Cancelled.
                    form4473Data.IsNicsOrStateAgencyResponseCancelled = true;
                    // Cleared in this branch.
                    form4473Data.IsNicsOrStateAgencyResponseDelayed = false;
                }
                else if (sellerVerificationInfo.NicsCheck.NicsOrStateAgencyResponse == "Delayed")
                {
                    // Console trace for the Delayed branch.
                    Console.WriteLine("within delayed, sellerVerificationInfo.NicsCheck.NicsOrStateAgencyResponse:" + sellerVerificationInfo.NicsCheck.NicsOrStateAgencyResponse);
                    // Cleared in this branch.
                    form4473Data.IsNicsOrStateAgencyResponseProceed = false;
                    // Cleared in this branch.
                    form4473Data.IsNicsOrStateAgencyResponseDenied = false;
                    // Cleared in this branch.
                    form4473Data.IsNicsOrStateAgencyResponseCancelled = false;
                    // Ticks Delayed.
                    form4473Data.IsNicsOrStateAgencyResponseDelayed = true;
                }

                // The NFA-approval exemption flag is copied straight into the background-check
                // exemption field.
                form4473Data.IsNoNicsCheckRequiredBecauseBackgroundCheck = sellerVerificationInfo.IsNoNICSCheckRequiredBecauseOfNFAApproval;
                // The permit exemption flag is copied first, because the test below reads the
                // model's copy.
                form4473Data.IsNoNicsCheckRequiredBecauseValidPermit = sellerVerificationInfo.IsNoNICSCheckRequiredBecauseOfValidPermitFromState;
                // Permit details are filled only when the permit exemption applies; the
                // NicIssuance object must then be present.
                if (form4473Data.IsNoNicsCheckRequiredBecauseValidPermit)
                {
                    // State and permit type are joined with a space, so state "ST" and type "T"
                    // give "ST T".
                    form4473Data.NoNicsCheckRequiredBecauseValidPermitStatePermitType = $"{sellerVerificationInfo.NicIssuance.IssuingState} {sellerVerificationInfo.NicIssuance.PermitType}";
                    // Issuance date, copied without a fallback.
                    form4473Data.NoNicsCheckRequiredBecauseValidPermitStateIssuanceDate = sellerVerificationInfo.NicIssuance.DateOfIssuance;
                    // Expiration date, copied without a fallback.
                    form4473Data.NoNicsCheckRequiredBecauseValidPermitStateExpirationDate = sellerVerificationInfo.NicIssuance.ExpirationDate;
                    // Permit number, copied without a fallback.
                    form4473Data.NoNicsCheckRequiredBecauseValidPermitStateIssuancePermitNumber = sellerVerificationInfo.NicIssuance.PermitNumber;
                }

                // Nested inside the verification check, so licensee and seller address fields are
                // filled only when both the verification and seller sections exist.
                if (sellerInfo != null)
                {
                    // for use by licensee is a single string right now
                    form4473Data.ForUseByLicensee = sellerInfo.ForUseByLicensee ?? "";
                    // Starts a multi-line block: trade name, then street line one, separated by
                    // Environment.NewLine.
                    form4473Data.SellerCorpNameAddressAndFederalFirearmLicNumber = $"{sellerInfo.TradeCorporateName}{Environment.NewLine}{sellerInfo.AddressStreetLineOne}";

                    // Line two is added on its own line only when it is non-empty.
                    if (!string.IsNullOrEmpty(sellerInfo.AddressStreetLineTwo))
                    {
                        // Adds the line break before street line two.
                        form4473Data.SellerCorpNameAddressAndFederalFirearmLicNumber += Environment.NewLine;
                        // Appends street line two.
                        form4473Data.SellerCorpNameAddressAndFederalFirearmLicNumber += sellerInfo.AddressStreetLineTwo;
                    }

                    // Adds "City, ST" followed by two spaces and the ZIP, then the license number
                    // on a final line, giving four or five lines in all.
                    form4473Data.SellerCorpNameAddressAndFederalFirearmLicNumber += ($"{Environment.NewLine}{sellerInfo.AddressCity}, {sellerInfo.AddressState}  {sellerInfo.AddressZipCode}" +
                        $"{Environment.NewLine}{sellerInfo.FederalFirearmsLicenseNumber}");

                    // Seller name, or an empty string when null.
                    form4473Data.SellerFullName = sellerInfo.TransferorSellerName ?? "";
                }
            }
        }

        /// <summary>
        /// Given a form model, and a PDF export service, create and populate the output PDF file. 
        /// </summary>
        /// <param name="form4473DTO"></param>
        /// <returns></returns>
        public string MakeForm4(Form4473ViewSubmissionModel form4473DTO)
        {
            // load our data
            GatherFormDataFromViewModel(form4473DTO);

            // determine the input and output file paths
            SetFileIO();

            // populate the PDF output file
            var exportService = new PdfService(BaseFileStream, OutputFilePath);
            // Passes the model type so FillPdf can work from that type's properties, matching them
            // against the template.
            form4473Data.FillPdf(exportService, typeof(Form4473Model));

            // expose the generated PDF
            exportService.exposePDF();

            // Returns the path the service reports, which is where the filled PDF was written.
            return exportService.OutputFilePath;
        }


        /// <summary>
        /// setup io file paths
        /// </summary>
        private void SetFileIO()
        {
            // The template is read from Forms/e4473Form.pdf under the application base directory.
            // FileMode.Open throws if the file is missing, before any output path is chosen.
            var InFilePath = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Forms", "e4473Form.pdf");
            // The output goes to the local application data folder, created if absent. The file
            // name adds a UTC timestamp and a 32-character hyphen-free GUID, so two calls in the
            // same second still get different names.
            BaseFileStream = new FileStream(InFilePath, FileMode.Open);

            // output file
            OutputFilePath = System.IO.Path.Combine(
                        Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create),
                        "e4473 Form" + DateTime.UtcNow.ToString("yyyy-MM-dd HH-mm-ss") + " " + Guid.NewGuid().ToString("N") + ".pdf"
                    );
        }

        /// <summary>
        /// Convert a string value of Yes or No to a bool.
        /// Yes entries give true; No entries and anything else give false.
        /// </summary>
        /// <param name="respValue"></param>
        /// <returns></returns>
        private static bool ConvertYesNoToBool(string respValue)
        {
            // Compare with ignoreCase true makes the five variants reduce to "yes", " yes" and
            // "yes "; there is no other trimming. Two leading spaces give false, and null gives
            // false because it matches none of them.
            if (
                string.Compare(respValue, "YES", true) == 0 ||
                string.Compare(respValue, "Yes", true) == 0 ||
                string.Compare(respValue, " Yes", true) == 0 || // tolerate a stray leading or trailing space
                string.Compare(respValue, "Yes ", true) == 0 ||
                string.Compare(respValue, "YES ", true) == 0
                )
            {
                // Only the yes variants reach this return.
                return true;
            }
            else if (
                string.Compare(respValue, "NO", true) == 0 ||
                string.Compare(respValue, "No", true) == 0 ||
                string.Compare(respValue, " No", true) == 0 ||
                string.Compare(respValue, "No ", true) == 0 ||
                string.Compare(respValue, "NO ", true) == 0
                )
            {
                // The no branch and the fallback both return false, so callers cannot tell "no"
                // from unknown text through this method alone.
                return false;
            }
            else
                return false;  // anything else is treated as false
        }

        /// <summary>
        /// True only for "No Response Required" in any casing. Null, empty or padded text gives
        /// false, which lets the questionnaire code clear both flags of a pair.
        /// </summary>
        private static bool IsNonResponseRequired(string s)
        {
            // Null or empty answers are never treated as no-response.
            if (string.IsNullOrEmpty(s))
                return false;
            // Case-insensitive exact match with no trimming.
            return string.Compare(s, "No Response Required", true) == 0;
        }
    }

}
