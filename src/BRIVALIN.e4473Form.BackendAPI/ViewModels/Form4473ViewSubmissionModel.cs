/*
 * Bundles every section of one submitted 4473 form into a single request object. Of these
 * sections, the 3310.4 builder reads the firearm description, buyer information, seller
 * verification and seller information. Any section may arrive null.
 */
namespace BRIVALIN.e4473Form.BackendAPI.ViewModels
{
    public class Form4473ViewSubmissionModel    {

        public FirearmDescriptionViewModel FirearmDescriptionViewModel { get; set; }
        public TransfereeBuyerInformationViewModel TransfereeBuyerInformationViewModel { get; set; }
        public TransfereeBuyerQuestionnaireViewModel TransfereeBuyerQuestionnaireViewModel { get; set; }
        public TransferorSellerVerificationViewModel TransferorSellerVerificationViewModel { get; set; }
        public TransferorSellerInformationViewModel TransferorSellerInformationViewModel { get; set; }
        /// <summary>
        /// Alias for Buyer's information
        /// </summary>
        public string CertifySignature { get; set; }
        public CertificationViewModel CertificationViewModel { get; set; }
    }
}
