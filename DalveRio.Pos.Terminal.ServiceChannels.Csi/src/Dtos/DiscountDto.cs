/*
 * Carries one discount's settings as plain settable properties, including the prompt for extra
 * data and the revenue groups it applies to. Nothing here computes or checks any value.
 */
using System.Collections.Generic;

namespace DalveRio.Pos.Terminal.ServiceChannels.Csi.Dtos
{
    public class DiscountDto
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string ButtonText1 { get; set; }
        public string ButtonText2 { get; set; }
        /// <summary>
        /// Value and MaximumValue are independent fields, and no code here limits Value by
        /// MaximumValue or ties either one to IsPercent.
        /// </summary>
        public decimal Value { get; set; }
        public decimal MaximumValue { get; set; }
        public bool IsPercent { get; set; }
        public bool IsItemLevel { get; set; }
        public bool IsFixedValue { get; set; }
        public int ProfitCenterGroupId { get; set; }
        public int SecurityLevelId { get; set; }
        public int DiscountRuleId { get; set; }
        public int TierLevelId { get; set; }
        public bool IsExclusive { get; set; }
        public string Sku { get; set; }
        public ExtraDataPrompt ExtraDataPrompt { get; set; }
        /// <summary>
        /// This list has no initializer, so it stays null until a caller assigns one.
        /// </summary>
        public List<DiscountRevenueGroups> ApplicableRevenueGroups { get; set; }
    }
}
