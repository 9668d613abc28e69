/*
 * Declares a back-office client that lists contexts and fetches one context's detail by customer,
 * enterprise and store id.
 */
using System.Collections.Generic;
using DalveRio.Pos.Terminal.ServiceChannels.Csi.Dtos;

namespace DalveRio.Pos.Terminal.ServiceChannels.Csi.Clients
{
    public interface IBackOfficeDataClient
    {
        List<Context> GetAvailableContexts();
        ContextDetail GetContextDetail(int customerId, int enterpriseId, int storeId);
    }
}
