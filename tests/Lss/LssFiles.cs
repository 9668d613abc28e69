using System;
using System.IO;
using DalveRio.Pos.Domain.Boxcars.Transactions.Lss;

namespace DalveRio.Tests.Lss
{
    /// <summary>Writes IDX/DAT pairs for the readers, each record laid out by its own Layout.</summary>
    internal static class LssFiles
    {
        public static INDEX_HEADER Header(bool active, int key0, Guid guid = default) =>
            new INDEX_HEADER { bActiveFlag = active, iKey0 = key0, GuidKey = guid.ToByteArray() };

        /// <summary>
        /// Writes name.idx and name.DAT in a new folder: per entry its header, pointed at its DAT
        /// bytes, and its index data, if any, in the IDX file; its bytes in the DAT file. Returns
        /// the IDX path.
        /// </summary>
        public static string Write(string name, params (INDEX_HEADER header, ILssRecord indexData, byte[] dat)[] entries)
        {
            var folder = Path.Combine(Path.GetTempPath(), "lss-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            var idxPath = Path.Combine(folder, name + ".idx");
            using (var idx = File.Create(idxPath))
            using (var dat = File.Create(Path.Combine(folder, name + ".DAT")))
            {
                for (var i = 0; i < entries.Length; i++)
                {
                    var (header, indexData, bytes) = entries[i];
                    header.iIndex = i;
                    header.iDataOffset = (int)dat.Position;
                    header.iDataSize = bytes.Length;
                    dat.Write(bytes, 0, bytes.Length);
                    foreach (var record in new[] { header, indexData })
                    {
                        var entry = record == null ? new byte[0] : LssRecordLayout.ToBytes(record);
                        idx.Write(entry, 0, entry.Length);
                    }
                }
            }
            return idxPath;
        }

        /// <summary>An entry whose record is the file's data, in the DAT file.</summary>
        public static (INDEX_HEADER, ILssRecord, byte[]) Entry(bool active, int key0, ILssRecord data) =>
            (Header(active, key0), null, LssRecordLayout.ToBytes(data));
    }
}
