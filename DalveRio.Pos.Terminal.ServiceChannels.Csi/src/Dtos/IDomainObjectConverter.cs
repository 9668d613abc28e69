using System;

namespace DalveRio.Pos.Terminal.ServiceChannels.Csi.Dtos
{
    /// <summary>
    /// The class and new() constraints let an implementation create an empty domain object before
    /// filling it in.
    /// </summary>
    public interface IDomainObjectConverter<TDomain> where TDomain: class, new()
    {
        /// <summary>
        /// Convert this object to its domain model counterpart
        /// </summary>
        /// <returns>The domain model object</returns>
        TDomain ToDomain();
    }
}
