using System;

namespace DalveRio.Pos.Terminal.ServiceChannels.Csi.Dtos
{
    /// <summary>
    /// The Contextual information of a given Store
    /// </summary>
    public class Context
    {
        /// <summary>
        /// The CSI Id
        /// </summary>
        public Int32 CustomerId { get; set; }

        /// <summary>
        /// The platform fields below are not part of ToString output.
        /// </summary>
        public Int32 EnterpriseId { get; set; }

        public String EnterpriseName { get; set; }

        public Int32 DivisionId { get; set; }

        public String DivisionName { get; set; }

        public Int32 StoreId { get; set; }

        public String StoreName { get; set; }


        /// <summary>
        /// The CSI tenant
        /// </summary>
        public Int32 TenantId { get; set; }

        public string ContextId { get; set; }

        public string PlatformUrl { get; set; }

        public string PlatformApiKey { get; set; }

        public string UsePlatformContextId { get; set; }

        public string PlatformContextId { get; set; }

        /// <summary>
        /// Overrides the ToString() method.
        /// </summary>
        public override string ToString()
        {
            // Only the four ids appear, so the output cannot carry the API key; for example
            // 5,12,3,40.
            return string.Format("{0},{1},{2},{3}", CustomerId, EnterpriseId, DivisionId, StoreId);
        }
    }
}
