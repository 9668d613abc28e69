namespace DalveRio.Pos.Domain.Boxcars.Configuration.CookFiles
{
    using System;

    /// <summary>
    /// A record of SMU86ITEMS.DAT: an item that is 86'd (sold out) in a profit center, 0 being
    /// the store level. BinarySize bytes: ItemId then ProfitCenterId, each an int, little endian.
    /// </summary>
    public class SMU_86_ITEM
    {
        public int BinarySize => 8;

        public int ItemId { get; set; }

        public int ProfitCenterId { get; set; }

        public void Deserialize(byte[] data)
        {
            ItemId = BitConverter.ToInt32(data, 0);
            ProfitCenterId = BitConverter.ToInt32(data, 4);
        }

        public byte[] Serialize()
        {
            var data = new byte[BinarySize];
            BitConverter.GetBytes(ItemId).CopyTo(data, 0);
            BitConverter.GetBytes(ProfitCenterId).CopyTo(data, 4);
            return data;
        }
    }
}
