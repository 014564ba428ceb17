/*
 * Fills a 4473 continuation-page PDF with the buyer's name, the seller's transaction serial
 * number, and the firearms after the first three. GatherFormDataFromViewModel copies these into a
 * private Form4473ContinuationModel. InsertFirearms writes them into properties numbered from 4 by
 * matching name prefixes through reflection. MakeForm4 gathers the data, opens the template and
 * chooses a unique output file via SetFileIO, then has PdfService fill and write the PDF and
 * returns its path.
 */
namespace BRIVALIN.e4473Form.BackendAPI.Models {
    using System;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using BackendModels = BRIVALIN.e4473Form.Data.Models;
    using ViewModels = BRIVALIN.e4473Form.BackendAPI.ViewModels;
    using Data;

    public class Form4473ContinuationEntriesModel
    {
        private BackendModels.Form4473ContinuationModel form4473ContinuationData;

        public FileStream BaseFileStream { get; set; }
        public string OutputFilePath { get; set; }
        
        public Form4473ContinuationEntriesModel() {
            form4473ContinuationData = new BackendModels.Form4473ContinuationModel();
        }

        /// <summary>
        /// The suffix of the first firearm slot on this page, so ManufacturerImporter4 receives the
        /// first entry of the array passed in.
        /// </summary>
        private const int FirearmsFormStartIndex = 4;
        /// <summary>
        /// Each string property whose name is a prefix plus a number in [4, Length + 4) gets the
        /// matching array entry. Other slots are left as they are, and a null or empty array
        /// changes nothing.
        /// </summary>
        private static void InsertFirearms(ViewModels.Firearm[] firearmData, BackendModels.Form4473ContinuationModel model) {
            int offset = FirearmsFormStartIndex;
            if (firearmData == null || firearmData.Length == 0) return;
            model.GetType().GetProperties().Where(pi => pi.PropertyType == typeof(string) && pi.Name.StartsWith("ManufacturerImporter")).ToList().ForEach(pi =>
            {
                var numberAsString = pi.Name.Substring(("ManufacturerImporter").Length);
                int num = int.Parse(numberAsString);
                // Adds the importer after " / " only when it is non-empty, so "M" with importer
                // "I" gives "M / I" and with no importer gives "M".
                if (num >= offset && num < firearmData.Length + offset) pi.SetValue(model, firearmData[num - offset].Manufacturer + (string.IsNullOrEmpty(firearmData[num - offset].Importer) ? "" : " / " + firearmData[num - offset].Importer));
            });
            // The bare prefix "Model" matches any string property beginning with that word. Every
            // such property must end in an integer, or int.Parse throws.
            model.GetType().GetProperties().Where(pi => pi.PropertyType == typeof(string) && pi.Name.StartsWith("Model")).ToList().ForEach(pi =>
            {
                var numberAsString = pi.Name.Substring(("Model").Length);
                int num = int.Parse(numberAsString);
                if (num >= offset && num < firearmData.Length + offset) pi.SetValue(model, firearmData[num - offset].Model);
            });
            model.GetType().GetProperties().Where(pi => pi.PropertyType == typeof(string) && pi.Name.StartsWith("FirearmType")).ToList().ForEach(pi =>
            {
                var numberAsString = pi.Name.Substring(("FirearmType").Length);
                int num = int.Parse(numberAsString);
                if (num >= offset && num < firearmData.Length + offset) pi.SetValue(model, firearmData[num - offset].Type);
            });
            model.GetType().GetProperties().Where(pi => pi.PropertyType == typeof(string) && pi.Name.StartsWith("CaliberOrGauge")).ToList().ForEach(pi =>
            {
                var numberAsString = pi.Name.Substring(("CaliberOrGauge").Length);
                int num = int.Parse(numberAsString);
                if (num >= offset && num < firearmData.Length + offset) pi.SetValue(model, firearmData[num - offset].CaliberOrGauge);
            });
            model.GetType().GetProperties().Where(pi => pi.PropertyType == typeof(string) && pi.Name.StartsWith("SerialNumber")).ToList().ForEach(pi =>
            {
                var numberAsString = pi.Name.Substring(("SerialNumber").Length);
                int num = int.Parse(numberAsString);
                if (num >= offset && num < firearmData.Length + offset) pi.SetValue(model, firearmData[num - offset].SerialNumber);
            });
        }

        /// <summary>
        /// Sets the serial number, buyer names and overflow firearms; unlike the 3310.12 version it
        /// returns nothing and proceeds without a seller.
        /// </summary>
        public void GatherFormDataFromViewModel(ViewModels.Form4473ViewSubmissionModel form4473DTO) {
            var firearms = form4473DTO.FirearmDescriptionViewModel;
            var buyer = form4473DTO.TransfereeBuyerInformationViewModel;
            var seller = form4473DTO.TransferorSellerInformationViewModel;

            // A missing seller section yields an empty serial number instead of leaving the
            // property unset.
            form4473ContinuationData.SellerTransactionSerialNumber = seller != null ? seller.TransferorSellerTransactionSerialNumber : "";

            form4473ContinuationData.BuyerLastName = buyer.BuyerLastName;
            form4473ContinuationData.BuyerFirstName = buyer.BuyerFirstName;
            form4473ContinuationData.BuyerMiddleName = buyer.BuyerMiddleName;

            // Skips the first three firearms. With five firearms, entries 3 and 4 are copied and
            // land in the slots numbered 4 and 5, keeping each firearm's position in the overall
            // list.
            var subsetOfFirearmsForPage2 = new ViewModels.Firearm[firearms.Firearms.Length - 3];
            Array.Copy(firearms.Firearms, 3, subsetOfFirearmsForPage2, 0, subsetOfFirearmsForPage2.Length);
            InsertFirearms(subsetOfFirearmsForPage2, form4473ContinuationData);
        }

        /// <summary>
        /// Always goes on to open the template and write a file, and returns the output path
        /// reported by PdfService.
        /// </summary>
        public string MakeForm4(ViewModels.Form4473ViewSubmissionModel form4473DTO) {
            GatherFormDataFromViewModel(form4473DTO);
            SetFileIO();
            var pdfService = new PdfService(BaseFileStream, OutputFilePath);

            form4473ContinuationData.FillPdf(pdfService, typeof(BackendModels.Form4473ContinuationModel));

            pdfService.exposePDF();
            return pdfService.OutputFilePath;
        }

        /// <summary>
        /// Opens the continuation template from the Forms folder under the base directory, which
        /// must exist for FileMode.Open to succeed. It names the output with a UTC timestamp and a
        /// hyphen-free GUID in the local application data folder, which is created if missing.
        /// </summary>
        private void SetFileIO() {
            var binPath = AppDomain.CurrentDomain.BaseDirectory;
            var formPath = Path.Combine(binPath, "Forms", "e4473FormContinuation.pdf");
            var outputPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create), "e4473 Continuation Form" + DateTime.UtcNow.ToString("yyyy-MM-dd HH-mm-ss") + " " + Guid.NewGuid().ToString("N") + ".pdf");

            BaseFileStream = new FileStream(formPath, FileMode.Open);
            OutputFilePath = outputPath;
        }
    }
}
