/*
 * Carries one device's raw log bytes together with its device id and customer and server strings.
 */
using System;

namespace DalveRio.Pos.Terminal.ServiceChannels.Csi.Dtos
{
    public class DiagnocticDataDto
    {
        public Guid DeviceID { get; set; }

        public string Customer { get; set; }

        public string Server { get; set; }

        public byte[] LogData { get; set; }
    }
}
