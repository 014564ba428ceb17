/*
 * Holds what the seller verified about the transaction: gun-show details, buyer identification,
 * permit exemptions and background-check results. The 3310.4 builder reads this section for
 * Section B and for the buyer's ID fields. Most dates here are stored twice, once as a full string
 * and again as separate month, day and year strings, all as text.
 */
namespace BRIVALIN.e4473Form.BackendAPI.ViewModels
{
    public class TransferorSellerVerificationViewModel
    {
        public string[] CategoryOfFirearms { get; set; }
        /// <summary>
        /// When this is null, the 3310.4 builder skips Section B. When it is present, its non-empty
        /// parts are joined in the order name, city, state, county, address, zip.
        /// </summary>
        public QualifyingGunShowSale QualifyingGunShowSale { get; set; }
        /// <summary>
        /// The 3310.4 builder copies NumberOnId, TypeOfId and IssuingAuthority from here into the
        /// identification number, type and state fields.
        /// </summary>
        public Identification Identification { get; set; }
        public string SupplementalGovtIssuedDocumentation { get; set; }
        public PermanentChangeOfStation PermanentChangeOfStation { get; set; }
        /// <summary>
        /// Non-immigrant Alien prohibition
        /// </summary>
        public string ExceptionToNonimmigrantAlienProhibition { get; set; }
        public bool IsNoNICSCheckRequiredBecauseOfNFAApproval { get; set; }
        public bool IsNoNICSCheckRequiredBecauseOfValidPermitFromState { get; set; }
        public NicIssuance NicIssuance { get; set; }
        public NicsCheck NicsCheck { get; set; }
    }

    /// <summary>
    /// Describes where a qualifying gun-show sale took place. Every part is optional text, and
    /// empty parts are left out when the location is joined into one field.
    /// </summary>
    public class QualifyingGunShowSale
    {
        public string NameOfFunction { get; set; }
        //These are here for the "?" tooltips
        public string State { get; set; }
        public string City { get; set; }
        public string County { get; set; }
        public string Address { get; set; }
        public string Zip { get; set; }
    }

    /// <summary>
    /// The buyer's identification document as the seller recorded it. The expiration date is kept
    /// in both full and split forms.
    /// </summary>
    public class Identification
    {
        public string IssuingAuthority { get; set; }
        public string TypeOfId { get; set; }
        public string NumberOnId { get; set; }
        public string ExpirationDateOfId { get; set; }
        public string ExpirationDateOfIdMonth { get; set; }
        public string ExpirationDateOfIdDay { get; set; }
        public string ExpirationDateOfIdYear { get; set; }
    }

    public class PermanentChangeOfStation
    {
        /// <summary>
        /// PCS BASE CITY AND STATE
        /// </summary>
        public string PcsBaseCityAndState { get; set; }
        /// <summary>
        /// The effective date follows the same full-plus-parts pattern as the other dates in this
        /// file.
        /// </summary>
        public string PcsEffectiveDate { get; set; }
        public string PcsEffectiveDateMonth { get; set; }
        public string PcsEffectiveDateDay { get; set; }
        public string PcsEffectiveDateYear { get; set; }
        public string PcsOrderNumber { get; set; }
    }

    public class NicIssuance
    {
        /// <summary>
        /// For concealed carry permits
        /// </summary>
        public string IssuingState { get; set; }
        public string PermitType { get; set; }
        public string DateOfIssuance { get; set; }
        public string DateOfIssuanceMonth { get; set; }
        public string DateOfIssuanceDay { get; set; }
        public string DateOfIssuanceYear { get; set; }
        public string ExpirationDate { get; set; }
        public string ExpirationDateMonth { get; set; }
        public string ExpirationDateDay { get; set; }
        public string ExpirationDateYear { get; set; }
        public string PermitNumber { get; set; }
    }

    /// <summary>
    /// Records the background-check transmission, its transaction number, the agency response and
    /// the transfer date. Each response outcome has its own string field next to the general
    /// response string.
    /// </summary>
    public class NicsCheck
    {
        public string DateBuyerIdTrasmissionNicsOrState { get; set; }
        public string DateBuyerIdTrasmissionNicsOrStateMonth { get; set; }
        public string DateBuyerIdTrasmissionNicsOrStateDay { get; set; }
        public string DateBuyerIdTrasmissionNicsOrStateYear { get; set; }
        public string NicsOrStateTransactionNumber { get; set; }
        public string NicsOrStateAgencyResponse { get; set; }
        public string NicsOrStateAgencyResponseProceed { get; set; }
        public string NicsOrStateAgencyResponseDenied { get; set; }
        public string NicsOrStateAgencyResponseCancelled { get; set; }
        public string NicsOrStateAgencyResponseDelayed { get; set; }
        public string DateBuyerTransferNicsOrState { get; set; }
        public string DateBuyerTransferNicsOrStateMonth { get; set; }
        public string DateBuyerTransferNicsOrStateDay { get; set; }
        public string DateBuyerTransferNicsOrStateYear { get; set; }
    }
}
