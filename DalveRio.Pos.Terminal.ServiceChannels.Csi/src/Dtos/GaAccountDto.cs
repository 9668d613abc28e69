/*
 * Describes an account by name and number, together with the GA types linked to it. Each GaTypeDto
 * carries ids that tie the type to a class, a discount, a price level and a profit center group.
 */
using System.Collections.Generic;

namespace DalveRio.Pos.Terminal.ServiceChannels.Csi.Dtos
{
    public class GaAccountDto
    {
        public string AccountName { get; set; }
        public string AccountNumber { get; set; }
        /// <summary>
        /// Stays null unless a caller assigns a list.
        /// </summary>
        public List<GaTypeDto> AssociatedGaTypes { get; set; }
    }

    public class GaTypeDto
    {
        public int GaTypeId { get; set; }
        public string PostingAccount { get; set; }
        public bool IsPrimaryType { get; set; }
        public bool IsActive { get; set; }
        public int GaClassId { get; set; }
        public int DiscountId { get; set; }
        public int PriceLevelId { get; set; }
        public int ProfitCenterGroupId { get; set; }
        public int TenderVerifyCode { get; set; }
        public int CreditVerifyCode { get; set; }
    }
}
