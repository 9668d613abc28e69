/*
 * Wraps the list of galleys returned by a galley query.
 */
using System.Collections.Generic;

namespace DalveRio.Pos.Terminal.ServiceChannels.Csi.Icd
{
    public class GetIcdGalleysResponse
    {
        public List<IcdGalleyDto> Galleys { get; set; }
    }
}
