/*
 * Holds one stock entry for an item and modifier in a galley or group. It carries optional
 * quantity, warning and cutoff thresholds, starting and post-tender quantities, and layout fields.
 */
using System.ComponentModel;

namespace DalveRio.Pos.Terminal.Configuration
{
    public class IcdItem
    {
        #region Properties

        #region Configuration
        [Browsable(false)]
        public int EnterpriseId { get; set; }
        [Browsable(false)]
        public int StoreId { get; set; }
        #endregion Configuration

        public int GalleyId { get; set; }
        
        public bool IsGalleyMode { get; set; }

        public int GroupId { get; set; }
        public int Id { get; set; }

        public int ModifierId { get; set; }

        public int? Quantity { get; set; }
        /// <summary>
        /// Each Is...Enabled flag only reports whether its nullable value is set, so a value of 0
        /// still counts as enabled and only null disables it.
        /// </summary>
        public bool IsUpdateQuantityEnabled
        {
            get { return Quantity.HasValue; }
        }

        public int? ThresholdCutoff { get; set; }
        public bool IsCutoffEnabled
        {
            get { return ThresholdCutoff.HasValue; }
        }

        public int? ThresholdWarning { get; set; }
        public bool IsWarningEnabled
        {
            get { return ThresholdWarning.HasValue; }
        }

        public int? InitialQuantity { get; set; }
        public int? QuantityAfterTender { get; set; }

        public bool HasLineBreak { get; set; }
        public int Sequence { get; set; }

        #endregion Properties
    }

}
