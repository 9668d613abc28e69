/*
 * Pairs a zipped diagnostic payload with the date it was collected.
 */
using System;

namespace DalveRio.Pos.Terminal.ServiceChannels.Csi.Dtos
{
    public class DiagnosticZipDataDto
    {
        public DateTime CollectionDate { get; set; }
        
        public byte[] ZipFile { get; set; }
    }
}
