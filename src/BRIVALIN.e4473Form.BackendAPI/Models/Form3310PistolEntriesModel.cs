/*
 * Builds a filled 3310.4 PDF from a submitted 4473 view model. MakeForm4 first runs
 * GatherFormDataFromViewModel, which copies seller, gun-show, handgun, buyer and employee data
 * into one private Form3310_4Model instance. Only when that step succeeds does it open the blank
 * template, choose a unique output path, and hand both to PdfService to fill from the model.
 * InsertFirearmInfo places the handgun rows by writing into numbered model properties that it
 * finds by reflection. The model instance is state shared by every call made on the same object.
 */
using BRIVALIN.e4473Form.BackendAPI.ViewModels;
using BRIVALIN.e4473Form.Data;
using BRIVALIN.e4473Form.Data.Models;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace BRIVALIN.e4473Form.BackendAPI.Models
{
    public class Form3310PistolEntriesModel
    {
        /// <summary>
        /// GatherFormDataFromViewModel fills this and MakeForm4 reads it. It is created once per
        /// instance and never reset, so any flag set to true by one call stays true on a later call
        /// with the same object.
        /// </summary>
        private Form3310_4Model form3310_4Data;

        /// <summary>
        /// SetFileIO opens this on the blank template, and it is then passed to PdfService. It
        /// stays null until MakeForm4 reaches that step.
        /// </summary>
        public FileStream BaseFileStream { get; set; }

        /// <summary>
        /// SetFileIO sets this under the user's local application data folder. MakeForm4 returns
        /// the path reported by PdfService, not this property.
        /// </summary>
        public string OutputFilePath { get; set; }

        // private vars
        private const int FirearmsFormStartIndex = 1;

        public Form3310PistolEntriesModel()
        {
            form3310_4Data = new Form3310_4Model();
        }

        /// <summary>
        /// This function is able to set the firearm info based on an index known to be a full 10 entries
        /// by doing a reflection and determining where to place the firearm.
        /// </summary>
        /// <param name="firearmData">Firearm Array to read from</param>
        /// <param name="model">Form3310_4 model to write to</param>
        private static void InsertFirearmInfo(Firearm[] firearmData, Form3310_4Model model)
        {
            // Model property suffixes start at 1 and the array starts at 0, so property number x
            // takes element x - 1.
            int offset = FirearmsFormStartIndex;
            // A null or empty array leaves the model untouched.
            if (firearmData == null || firearmData.Length == 0) return;

            // Each of the six passes selects the string properties whose name begins with one
            // prefix and parses the rest of the name as a number. It copies one Firearm field in
            // when that number lies in 1..Length. Example: with three handguns, FirearmType1 to
            // FirearmType3 get elements 0 to 2, and FirearmType4 and above keep their previous
            // value. Handguns past the highest numbered property are written nowhere. Each
            // property computes its own index, so the order in which reflection returns properties
            // does not matter.
            model.GetType().GetProperties().Where(
               pi => pi.PropertyType == typeof(string) &&
               pi.Name.StartsWith("FirearmType"))
               .ToList().ForEach(pi =>
               {
                   // Everything after the prefix must parse as an integer, because int.Parse
                   // throws otherwise.
                   var num = pi.Name.Substring(
                       "FirearmType".Length);
                   int x = int.Parse(num);
                   if (x >= offset && x < firearmData.Length + offset)
                   {
                       pi.SetValue(model, firearmData[x-offset].Type);
                   }
               });

            model.GetType().GetProperties().Where(
              pi => pi.PropertyType == typeof(string) &&
              pi.Name.StartsWith("FirearmModel"))
              .ToList().ForEach(pi =>
              {
                  var num = pi.Name.Substring(
                      "FirearmModel".Length);
                  int x = int.Parse(num);
                  if (x >= offset && x < firearmData.Length + offset)
                  {
                      pi.SetValue(model, firearmData[x - offset].Model);
                  }
              });

            model.GetType().GetProperties().Where(
             pi => pi.PropertyType == typeof(string) &&
             pi.Name.StartsWith("FirearmSerialNumber"))
             .ToList().ForEach(pi =>
             {
                 var num = pi.Name.Substring(
                     "FirearmSerialNumber".Length);
                 int x = int.Parse(num);
                 if (x >= offset && x < firearmData.Length + offset)
                 {
                     pi.SetValue(model, firearmData[x - offset].SerialNumber);
                 }
             });

            model.GetType().GetProperties().Where(
             pi => pi.PropertyType == typeof(string) &&
             pi.Name.StartsWith("FirearmManufacturer"))
             .ToList().ForEach(pi =>
             {
                 var num = pi.Name.Substring(
                     "FirearmManufacturer".Length);
                 int x = int.Parse(num);
                 if (x >= offset && x < firearmData.Length + offset)
                 {
                     pi.SetValue(model, firearmData[x - offset].Manufacturer);
                 }
             });

            model.GetType().GetProperties().Where(
             pi => pi.PropertyType == typeof(string) &&
             pi.Name.StartsWith("FirearmImporter"))
             .ToList().ForEach(pi =>
             {
                 var num = pi.Name.Substring(
                   "FirearmImporter".Length);
                 int x = int.Parse(num);
                 if (x >= offset && x < firearmData.Length + offset)
                 {
                     Console.Write("pi name is:" + pi.Name);
                     Console.Write("----------the FirearmImporter read in is: " + firearmData[x - offset].Importer + "");
                     pi.SetValue(model, firearmData[x - offset].Importer);
                     Console.Write(" pi.getValue is:" + pi.GetValue(model));

                 }
             });

            model.GetType().GetProperties().Where(
             pi => pi.PropertyType == typeof(string) &&
             pi.Name.StartsWith("FirearmCaliber"))
             .ToList().ForEach(pi =>
             {
                 var num = pi.Name.Substring(
                   "FirearmCaliber".Length);
                 int x = int.Parse(num);
                 if (x >= offset && x < firearmData.Length + offset)
                 {
                     pi.SetValue(model, firearmData[x - offset].CaliberOrGauge);
                 }
             });

        }

        /// <summary>
        /// Gathers the input data from the 4473 form (DTO) and places it into the 3310.4 form.
        /// </summary>
        /// <param name="form4473DTO">The 4473 form to use to fill in the blanks.</param>
        /// <returns>A bool on if it was successfull.</returns>
        public bool GatherFormDataFromViewModel(Form4473ViewSubmissionModel form4473DTO)
        {
            var firearmDescription = form4473DTO.FirearmDescriptionViewModel;
            var transfereeBuyer = form4473DTO.TransfereeBuyerInformationViewModel;
            var transferorSeller = form4473DTO.TransferorSellerInformationViewModel;
            var transferorSellerVerification = form4473DTO.TransferorSellerVerificationViewModel;

            //If there is no transfer Seller's Information, we cant do anything so quit.
            if (transferorSeller == null) return false;

            // Section A
            form3310_4Data.FederalFirearmsLicNumber = transferorSeller.FederalFirearmsLicenseNumber;

            // Section A joins the non-empty parts of the seller's name and address with ", " in a
            // fixed order. For example, with only the trade name and city set, the field becomes
            // "name, city". When every part is empty, the field keeps its prior value.
            List<string> temp = new List<string>();
            if (!string.IsNullOrEmpty(transferorSeller.TradeCorporateName)) temp.Add(transferorSeller.TradeCorporateName);
            if (!string.IsNullOrEmpty(transferorSeller.AddressStreetLineOne)) temp.Add(transferorSeller.AddressStreetLineOne);
            if (!string.IsNullOrEmpty(transferorSeller.AddressStreetLineTwo)) temp.Add(transferorSeller.AddressStreetLineTwo);
            if (!string.IsNullOrEmpty(transferorSeller.AddressCity)) temp.Add(transferorSeller.AddressCity);
            if (!string.IsNullOrEmpty(transferorSeller.AddressState)) temp.Add(transferorSeller.AddressState);
            if (!string.IsNullOrEmpty(transferorSeller.AddressZipCode)) temp.Add(transferorSeller.AddressZipCode);
            if( temp.Count > 0) form3310_4Data.TradeCorpNameAndAddress = string.Join(", ", temp);

            // Section B
            if (transferorSellerVerification.QualifyingGunShowSale != null)
            {
                // The gun-show location follows the same joining rule, in the order name, city,
                // state, county, address, zip. The whole step is skipped when no gun-show sale is
                // given.
                temp = new List<string>();
                if (!string.IsNullOrEmpty(transferorSellerVerification.QualifyingGunShowSale.NameOfFunction))
                    temp.Add(transferorSellerVerification.QualifyingGunShowSale.NameOfFunction);
                if (!string.IsNullOrEmpty(transferorSellerVerification.QualifyingGunShowSale.City))
                    temp.Add(transferorSellerVerification.QualifyingGunShowSale.City);
                if (!string.IsNullOrEmpty(transferorSellerVerification.QualifyingGunShowSale.State))
                    temp.Add(transferorSellerVerification.QualifyingGunShowSale.State);
                if (!string.IsNullOrEmpty(transferorSellerVerification.QualifyingGunShowSale.County))
                    temp.Add(transferorSellerVerification.QualifyingGunShowSale.County);
                if (!string.IsNullOrEmpty(transferorSellerVerification.QualifyingGunShowSale.Address))
                    temp.Add(transferorSellerVerification.QualifyingGunShowSale.Address);
                if (!string.IsNullOrEmpty(transferorSellerVerification.QualifyingGunShowSale.Zip))
                    temp.Add(transferorSellerVerification.QualifyingGunShowSale.Zip);

                if (temp.Count > 0)
                {
                    form3310_4Data.GunShowOrEventAndAddressWhereFirearmsSold = string.Join(", ", temp);
                }
            }

            // Section C
            {
                //Only the Pistol and the revolver are placeable on the 3310.4
                var pistols = firearmDescription.Firearms
                    .AsQueryable()
                    .Where(f =>
                       string.Compare(f.Type.Trim(), "PISTOL", true) == 0 ||
                       string.Compare(f.Type.Trim(), "REVOLVER", true) == 0 ||
                       string.Compare(f.Type.Trim(), "HANDGUN", true) == 0)
                    .ToArray();

                //only place the pistols here.
                if (pistols.Length > 0)
                {
                    // Only firearms whose Type, trimmed and compared without case, equals PISTOL,
                    // REVOLVER or HANDGUN reach here. They keep their input order, so the first
                    // handgun fills row 1 even if long guns come before it.
                    InsertFirearmInfo(pistols, form3310_4Data);
                }
            }

            // Section D: 

            form3310_4Data.TransfereeFullName =
                transfereeBuyer.BuyerLastName + ", "
                + transfereeBuyer.BuyerFirstName + ", "
                + transfereeBuyer.BuyerMiddleName;

            // Like the full name above, these parts are concatenated without skipping empty ones,
            // unlike Sections A and B. An empty county gives "street, city, , state, zip", and an
            // empty middle name leaves a trailing ", ".
            form3310_4Data.ResidenceFullAddress =
                transfereeBuyer.BuyerStreetAddress + ", "
                + transfereeBuyer.BuyerCity + ", "
                + transfereeBuyer.BuyerCounty + ", "
                + transfereeBuyer.BuyerState + ", "
                + transfereeBuyer.BuyerZipCode;

            form3310_4Data.Sex = transfereeBuyer.BuyerSex;

            // Ethnicity is upper-cased and must match one of two exact phrases. Any other value
            // leaves both flags unset, and at most one flag is ever set.
            switch (transfereeBuyer.BuyerEthnicity.ToUpper())
            {
                case "HISPANIC OR LATINO":
                    form3310_4Data.IsHispanicOrLatino = true;
                    break;
                case "NOT HISPANIC OR LATINO":
                    form3310_4Data.IsNotHispanicOrLatino = true;
                    break;
                default:
                    break;
            }

            // Each race entry sets its own flag, so several can be true at once. Unrecognised
            // entries are ignored.
            foreach (var race in transfereeBuyer.BuyerRace)
                switch (race.ToUpper())
                {
                    case "AMERICAN INDIAN OR ALASKA NATIVE":
                        form3310_4Data.IsAmericanIndianOrAlaskaNative = true;
                        break;
                    case "ASIAN":
                        form3310_4Data.IsAsian = true;
                        break;
                    case "BLACK OR AFRICAN AMERICAN":
                        form3310_4Data.IsAfricanAmericanOrBlack = true;
                        break;
                    case "NATIVE HAWAIIAN OR OTHER PACIFIC ISLANDER":
                        form3310_4Data.IsNativeHawaiianOrOtherPacificIslander = true;
                        break;
                    case "WHITE":
                        form3310_4Data.IsWhite = true;
                        break;
                }

            // These ID fields come from the seller verification section, not from the buyer
            // section.
            form3310_4Data.IdentificationNumber = transferorSellerVerification.Identification.NumberOnId;
            form3310_4Data.TypeOfIdentification = transferorSellerVerification.Identification.TypeOfId;
            form3310_4Data.IdentificationState = transferorSellerVerification.Identification.IssuingAuthority;

            form3310_4Data.DateOfBirth = transfereeBuyer.BuyerDOB;

            // A non-empty birth country replaces city and state entirely. Otherwise the field
            // reads "city, state".
            if (string.IsNullOrEmpty(transfereeBuyer.PobBuyerCountry))
            {
                form3310_4Data.PlaceOfBirthFull = transfereeBuyer.PobBuyerCity + ", " + transfereeBuyer.PobBuyerState;
            }
            else
            {
                form3310_4Data.PlaceOfBirthFull = transfereeBuyer.PobBuyerCountry;
            }


            // Section E:

            form3310_4Data.NameOfEmployeeFillingOutForm =
                transferorSeller.TransferorSellerName;

            // True is returned whenever seller information is present, because the other sections
            // are not validated here.
            return true;
        }

        /// <summary>
        /// Returns an empty string when gathering fails, before any file is opened. Otherwise it
        /// returns the filled PDF's path as reported by PdfService.
        /// </summary>
        public string MakeForm4(Form4473ViewSubmissionModel form4473DTO)
        {

            if (!GatherFormDataFromViewModel(form4473DTO)) return string.Empty;

            // This must follow the gather step so that no template stream or output path is
            // created for a rejected submission.
            SetFileIO();

            var pdfService = new PdfService(BaseFileStream, OutputFilePath);
            form3310_4Data.FillPdf(pdfService, typeof(Form3310_4Model));
            pdfService.exposePDF();
            return pdfService.OutputFilePath;
        }

        private void SetFileIO()
        {
            string basefilePath =
                Path.Combine(
                    AppDomain.CurrentDomain.BaseDirectory,
                    "Forms", "eForm3310.4.pdf");

            // FileMode.Open needs the template to exist under Forms in the application base
            // directory and throws FileNotFoundException otherwise.
            BaseFileStream = new FileStream(basefilePath, FileMode.Open);

            // SpecialFolderOption.Create makes the folder if it is missing. The name is "e3310_4
            // Form" followed directly by a UTC timestamp that uses hyphens instead of colons, then
            // a space and a 32-digit hex GUID. This way two forms made in the same second still
            // get different files.
            OutputFilePath = Path.Combine(
                Environment.GetFolderPath(
                    Environment.SpecialFolder.LocalApplicationData,
                    Environment.SpecialFolderOption.Create),
                "e3310_4 Form" +
                DateTime.UtcNow.ToString("yyyy-MM-dd HH-mm-ss") + " " + Guid.NewGuid().ToString("N") + ".pdf");
        }
    }
}
