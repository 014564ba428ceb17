using System;

namespace BRIVALIN.e4473Form.BackendAPI.ViewModels
{
    public class FirearmDescriptionViewModel
    {
        public Firearm[] Firearms { get; set; }

        /// <summary>
        /// The counts are strings rather than numbers, so no numeric range or format is enforced
        /// here.
        /// </summary>
        public string TotalTransferredFirearms { get; set; }

        /// <summary>
        /// Checkbox
        /// </summary>
        public bool TransactionIsPawnRedemption { get; set; }

        /// <summary>
        /// Number of firearms being redeemed from pawns.
        /// </summary>
        public string PawnRedemptionFirearms { get; set; }

        /// <summary>
        /// Checkbox
        /// </summary>
        public bool TransactionIsPrivatePartyTransfer { get; set; }
    }

    /// <summary>
    /// Id is used for organizing the order
    /// </summary>
    public class Firearm
    {
        public int Id { get; set; }

        public string Manufacturer { get; set; }

        public string Importer { get; set; }

        public string SerialNumber { get; set; }

        public string Model { get; set; }

        public string Type { get; set; }

        public string CaliberOrGauge { get; set; }

        /// <summary>
        /// This is the per-firearm pawn value, separate from the form-wide PawnRedemptionFirearms
        /// count.
        /// </summary>
        public string PawnRedemption { get; set; }
    }
}
