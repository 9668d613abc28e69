/*
 * Carries an Is86ing flag with the item id, profit center id and update time; the empty
 * constructor leaves every field at its default.
 */
using System;
namespace DalveRio.DomainObjects.SMU
{
    public class UpdateSmu86ItemState
    {
        public bool Is86ing { get; set; }
        public int ItemId { get; set; }
        public int ProfitCenterId { get; set; }
        public DateTime UpdatedTime { get; set; }

        public UpdateSmu86ItemState()
        {
        }
    }
}
