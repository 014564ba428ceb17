/*
 * Holds the certification signature together with the certification date. The date is kept both as
 * one full string and as separate month, day and year strings.
 */
namespace BRIVALIN.e4473Form.BackendAPI.ViewModels
{
    public class CertificationViewModel
    {
        public string CertificationSignature { get; set; }

        public CertificationInfoData CertificationInfoData { get; set; }
    }

    public class CertificationInfoData
    {
        public string DateOfCertificationFull { get; set; }
        public string DateOfCertificationMonth { get; set; }
        public string DateOfCertificationDay { get; set; }
        public string DateOfCertificationYear { get; set; }
    }
}
