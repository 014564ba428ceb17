/*
 * Holds the licensee's identity and address for a transaction. The 3310.4 builder uses the license
 * number and joins the trade name and address parts, skipping empty ones. It copies
 * TransferorSellerName into the employee name field.
 */
namespace BRIVALIN.e4473Form.BackendAPI.ViewModels
{
    public class TransferorSellerInformationViewModel
    {
        public string ForUseByLicensee { get; set; }
        public string FederalFirearmsLicenseNumber { get; set; }
        public string TradeCorporateName { get; set; }
        public string AddressStreetLineOne { get; set; }
        public string AddressStreetLineTwo { get; set; }
        public string AddressZipCode { get; set; }
        public string AddressCity { get; set; }
        public string AddressState { get; set; }
        public string TransferorSellerTransactionSerialNumber { get; set; }
        /// <summary>
        /// Alias for "Signature and title of authorized employee"
        /// </summary>
        public string TransferorSellerName { get; set; }

    }
}
