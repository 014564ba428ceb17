/*
 * Fills the rifle section of a 3310.12 PDF template from a submitted 4473 view model.
 * GatherFormDataFromViewModel copies seller, gun show, buyer, identification and rifle data into a
 * private Form3310_12Model. InsertFirearmInfo uses reflection to spread the rifles across numbered
 * properties. MakeForm4 runs the gather step, opens the template and picks a unique output path
 * through SetFileIO, then passes both to PdfService to fill and write the form. The model is
 * created once per instance and nothing resets it, so values set by one call carry into later
 * calls on the same instance.
 */
namespace BRIVALIN.e4473Form.BackendAPI.Models {
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Reflection;
    using BackendModels = Data.Models;
    using ViewModels = BackendAPI.ViewModels;
    using Data;
    using System.IO;

    public class Form3310RiflesEntriesModel
    {
        /// <summary>
        /// Holds every value written to the PDF; it is filled by GatherFormDataFromViewModel and
        /// read by FillPdf in MakeForm4.
        /// </summary>
        private BackendModels.Form3310_12Model form3310_12Data;
        /// <summary>
        /// Both are assigned by SetFileIO and handed to PdfService in MakeForm4; they are null
        /// until SetFileIO has run.
        /// </summary>
        public FileStream BaseFileStream { get; set; }
        public string OutputFilePath { get; set; }

        public Form3310RiflesEntriesModel() {
            form3310_12Data = new BackendModels.Form3310_12Model();
        }

        /// <summary>
        /// The numeric suffix of the first firearm property, so FirearmType1 receives
        /// firearmData[0].
        /// </summary>
        private const int FirearmsFormStartIndex = 1;

        /// <summary>
        /// For each field kind, finds the model's string properties named by a prefix plus a
        /// number. Each number in [offset, Length + offset) gets the matching array entry. With two
        /// rifles, FirearmType1 and FirearmType2 are set and FirearmType3 and higher keep their
        /// current values. A null or empty array leaves the model unchanged.
        /// </summary>
        private static void InsertFirearmInfo(ViewModels.Firearm[] firearmData, BackendModels.Form3310_12Model model) {
            int offset = FirearmsFormStartIndex;
            if (firearmData == null || firearmData.Length == 0) return;
            // Every string property starting with a given prefix must end in an integer suffix,
            // otherwise int.Parse throws. The prefixes are distinct enough that, for example,
            // FirearmModel never also matches FirearmType.
            model.GetType().GetProperties().Where(pi => pi.PropertyType == typeof(string) && pi.Name.StartsWith("FirearmType")).ToList().ForEach(pi =>
            {
                var numberAsString = pi.Name.Substring(("FirearmType").Length);
                int num = int.Parse(numberAsString);
                if (num >= offset && num < firearmData.Length + offset) pi.SetValue(model, firearmData[num - offset].Type);
            });
            model.GetType().GetProperties().Where(pi => pi.PropertyType == typeof(string) && pi.Name.StartsWith("FirearmModel")).ToList().ForEach(pi =>
            {
                var numberAsString = pi.Name.Substring(("FirearmModel").Length);
                int num = int.Parse(numberAsString);
                if (num >= offset && num < firearmData.Length + offset) pi.SetValue(model, firearmData[num - offset].Model);
            });
            model.GetType().GetProperties().Where(pi => pi.PropertyType == typeof(string) && pi.Name.StartsWith("FirearmSerialNumber")).ToList().ForEach(pi =>
            {
                var numberAsString = pi.Name.Substring(("FirearmSerialNumber").Length);
                int num = int.Parse(numberAsString);
                if (num >= offset && num < firearmData.Length + offset) pi.SetValue(model, firearmData[num - offset].SerialNumber);
            });
            model.GetType().GetProperties().Where(pi => pi.PropertyType == typeof(string) && pi.Name.StartsWith("FirearmManufacturer")).ToList().ForEach(pi =>
            {
                var numberAsString = pi.Name.Substring(("FirearmManufacturer").Length);
                int num = int.Parse(numberAsString);
                if (num >= offset && num < firearmData.Length + offset) pi.SetValue(model, firearmData[num - offset].Manufacturer);
            });
            model.GetType().GetProperties().Where(pi => pi.PropertyType == typeof(string) && pi.Name.StartsWith("FirearmImporter")).ToList().ForEach(pi =>
            {
                var numberAsString = pi.Name.Substring(("FirearmImporter").Length);
                int num = int.Parse(numberAsString);
                if (num >= offset && num < firearmData.Length + offset) pi.SetValue(model, firearmData[num - offset].Importer);
            });
            model.GetType().GetProperties().Where(pi => pi.PropertyType == typeof(string) && pi.Name.StartsWith("FirearmCaliber")).ToList().ForEach(pi =>
            {
                var numberAsString = pi.Name.Substring(("FirearmCaliber").Length);
                int num = int.Parse(numberAsString);
                if (num >= offset && num < firearmData.Length + offset) pi.SetValue(model, firearmData[num - offset].CaliberOrGauge);
            });
        }

        /// <summary>
        /// Returns false only when the seller section is null, and in that case writes just
        /// nothing. Otherwise it fills the model and returns true.
        /// </summary>
        public bool GatherFormDataFromViewModel(ViewModels.Form4473ViewSubmissionModel form4473DTO) {
            var firearms = form4473DTO.FirearmDescriptionViewModel;
            var buyer = form4473DTO.TransfereeBuyerInformationViewModel;
            var seller = form4473DTO.TransferorSellerInformationViewModel;
            var verifications = form4473DTO.TransferorSellerVerificationViewModel;

            // This is the only input that is checked before use; the caller treats false as
            // "produce no form".
            if (seller == null) return false;

            form3310_12Data.FederalFirearmsLicNumber = seller.FederalFirearmsLicenseNumber;

            // Joins only the non-empty parts with ", ", so a trade name and a city alone give
            // "Name, City". When every part is empty, the property keeps its previous value.
            var businessAndAddress = new List<string>();
            if (!string.IsNullOrEmpty(seller.TradeCorporateName)) businessAndAddress.Add(seller.TradeCorporateName);
            if (!string.IsNullOrEmpty(seller.AddressStreetLineOne)) businessAndAddress.Add(seller.AddressStreetLineOne);
            if (!string.IsNullOrEmpty(seller.AddressStreetLineTwo)) businessAndAddress.Add(seller.AddressStreetLineTwo);
            if (!string.IsNullOrEmpty(seller.AddressCity)) businessAndAddress.Add(seller.AddressCity);
            if (!string.IsNullOrEmpty(seller.AddressState)) businessAndAddress.Add(seller.AddressState);
            if (!string.IsNullOrEmpty(seller.AddressZipCode)) businessAndAddress.Add(seller.AddressZipCode);
            if (businessAndAddress.Count > 0) form3310_12Data.BusinessOrTradeNameAndAddress = string.Join(", ", businessAndAddress);

            // The parts are joined in the order function name, county, address, zip, city, state.
            // The zip therefore appears before the city in the result.
            if (verifications.QualifyingGunShowSale != null) {
                var showAndAddress = new List<string>();
                if (!string.IsNullOrEmpty(verifications.QualifyingGunShowSale.NameOfFunction)) showAndAddress.Add(verifications.QualifyingGunShowSale.NameOfFunction);
                if (!string.IsNullOrEmpty(verifications.QualifyingGunShowSale.County)) showAndAddress.Add(verifications.QualifyingGunShowSale.County);
                if (!string.IsNullOrEmpty(verifications.QualifyingGunShowSale.Address)) showAndAddress.Add(verifications.QualifyingGunShowSale.Address);
                if (!string.IsNullOrEmpty(verifications.QualifyingGunShowSale.Zip)) showAndAddress.Add(verifications.QualifyingGunShowSale.Zip);
                if (!string.IsNullOrEmpty(verifications.QualifyingGunShowSale.City)) showAndAddress.Add(verifications.QualifyingGunShowSale.City);
                if (!string.IsNullOrEmpty(verifications.QualifyingGunShowSale.State)) showAndAddress.Add(verifications.QualifyingGunShowSale.State);
                if (showAndAddress.Count > 0) {
                    form3310_12Data.GunShowOrEventAndAddressWhereFirearmsSold = string.Join(", ", showAndAddress);
                }
            }

            // Only firearms whose Type, trimmed and compared case-insensitively, equals "RIFLE"
            // reach this form, so " rifle " matches. Their original order is kept when they are
            // numbered from 1.
            var rifles = firearms.Firearms.AsQueryable().Where(f => string.Compare(f.Type.Trim(), "RIFLE", true) == 0).ToArray();
            if (rifles.Length > 0) {
                InsertFirearmInfo(rifles, form3310_12Data);
            }

            // Parts are joined even when they are empty, so an empty middle name gives "Last,
            // First, " with a trailing separator. The address follows the same rule.
            form3310_12Data.TransfereeFullName = buyer.BuyerLastName + ", " + buyer.BuyerFirstName + ", " + buyer.BuyerMiddleName;
            form3310_12Data.ResidenceFullAddress = buyer.BuyerStreetAddress + ", " + buyer.BuyerCity + ", " + buyer.BuyerCounty + ", " + buyer.BuyerState + ", " + buyer.BuyerZipCode;

            form3310_12Data.Sex = buyer.BuyerSex;
            // Matching ignores case. Any other value leaves both ethnicity flags false.
            switch (buyer.BuyerEthnicity.ToUpper()) {
                case "HISPANIC OR LATINO":
                    form3310_12Data.IsHispanicOrLatino = true;
                    break;
                case "NOT HISPANIC OR LATINO":
                    form3310_12Data.IsNotHispanicOrLatino = true;
                    break;
                default:
                    break;
            }
            // Each recognised race sets its own flag, so several races can be marked at once and
            // repeats have no further effect. Unrecognised entries are ignored.
            foreach (var race in buyer.BuyerRace) {
                switch (race.ToUpper()) {
                    case "AMERICAN INDIAN OR ALASKA NATIVE":
                        form3310_12Data.IsAmericanIndianOrAlaskaNative = true;
                        break;
                    case "ASIAN":
                        form3310_12Data.IsAsian = true;
                        break;
                    case "BLACK OR AFRICAN AMERICAN":
                        form3310_12Data.IsAfricanAmericanOrBlack = true;
                        break;
                    case "NATIVE HAWAIIAN OR OTHER PACIFIC ISLANDER":
                        form3310_12Data.IsNativeHawaiianOrOtherPacificIslander = true;
                        break;
                    case "WHITE":
                        form3310_12Data.IsWhite = true;
                        break;
                    default:
                        break;
                }
            }

            form3310_12Data.IdentificationNumber = verifications.Identification.NumberOnId;
            form3310_12Data.TypeOfIdentification = verifications.Identification.TypeOfId;
            form3310_12Data.IdentificationState = verifications.Identification.IssuingAuthority;

            form3310_12Data.DateOfBirth = buyer.BuyerDOB;

            // A non-empty country replaces city and state entirely. Otherwise the result is "City,
            // State".
            if (string.IsNullOrEmpty(buyer.PobBuyerCountry)) {
                form3310_12Data.PlaceOfBirthFull = buyer.PobBuyerCity + ", " + buyer.PobBuyerState;
            } else {
                form3310_12Data.PlaceOfBirthFull = buyer.PobBuyerCountry;
            }

            form3310_12Data.NameOfEmployeeFillingOutForm = seller.TransferorSellerName;

            return true;
        }

        /// <summary>
        /// Returns the path of the filled PDF, or an empty string when gathering fails. In that
        /// case no file is opened or created.
        /// </summary>
        public string MakeForm4(ViewModels.Form4473ViewSubmissionModel form4473DTO) {
            if (!GatherFormDataFromViewModel(form4473DTO)) return string.Empty;
            // SetFileIO must run before PdfService is constructed, because it creates the
            // BaseFileStream and OutputFilePath that the service takes.
            SetFileIO();
            var pdfService = new PdfService(BaseFileStream, OutputFilePath);
            form3310_12Data.FillPdf(pdfService, typeof(BackendModels.Form3310_12Model));
            pdfService.exposePDF();
            return pdfService.OutputFilePath;
        }

        /// <summary>
        /// Opens the blank template from a Forms folder under the application's base directory. It
        /// also builds an output path in the local application data folder, which
        /// SpecialFolderOption.Create makes if it is missing.
        /// </summary>
        private void SetFileIO() {
            var binPath = AppDomain.CurrentDomain.BaseDirectory;
            var formPath = Path.Combine(binPath, "Forms", "eForm3310.12.pdf");
            // A UTC timestamp with hyphens instead of colons keeps the name valid as a file name.
            // The 32-hex-digit GUID in "N" format keeps two forms made in the same second from
            // colliding.
            var outputPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create), "e3310_12 Form" + DateTime.UtcNow.ToString("yyyy-MM-dd HH-mm-ss") + " " + Guid.NewGuid().ToString("N") + ".pdf");

            // FileMode.Open requires the template to exist; a missing file makes the constructor
            // throw before any PDF work starts.
            BaseFileStream = new FileStream(formPath, FileMode.Open);
            OutputFilePath = outputPath;
        }
    }
}
