/*
 * Holds the buyer's answers to the eligibility questions. Each answer is a string rather than a
 * bool, so its format is whatever the sender supplies. The 3310.4 builder does not read this
 * class.
 */
namespace BRIVALIN.e4473Form.BackendAPI.ViewModels
{
    public class TransfereeBuyerQuestionnaireViewModel
    {
        public string IsActualBuyerOfFirearms { get; set; }
        public string IsUnderIndictmentForFelony { get; set; }
        public string IsConvictedForFelonyEvenUnderShorterSentence { get; set; }
        public string IsFugitiveFromJustice { get; set; }
        public string IsUnlawfulUserOfControlledSubstance { get; set; }
        public string IsAdjundicatedAsMentalDefective { get; set; }
        public string IsDishonorableDischargedFromArmedForces { get; set; }
        public string IsSubjectToAntiHarassmentOrder { get; set; }
        public string IsConvictedOfDomesticViolence { get; set; }
        public string IsUSCitizenshipRenounced { get; set; }
        public string IsIllegalAlien { get; set; }
        public string IsAlienAdmittedUnderNonimmigrantVisa { get; set; }
        public string IsAlienThatFallsWithinExceptions { get; set; }
        public string IsForSaleOrDispostion { get; set; }
        public string IsForSaleForCrime { get; set; }
    }
}
