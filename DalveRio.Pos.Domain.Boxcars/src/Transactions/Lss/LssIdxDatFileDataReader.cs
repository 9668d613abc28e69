using System;
using System.Collections.Generic;
using System.IO;
using DalveRio.Pos.Domain.Boxcars.Transactions.Financial;
using DalveRio.Pos.Utilities;

namespace DalveRio.Pos.Domain.Boxcars.Transactions.Lss
{
    // The local shift store (LSS_DB) keeps each kind of record in an IDX/DAT file pair. The IDX
    // file is a row of fixed-size entries, one per record slot: an INDEX_HEADER, followed, where
    // the file has one, by the entry's index data (a check's CHECK_SUMMARY, a queued upload's
    // UPLOAD_INDEX). Each header points (iDataOffset, iDataSize) into the DAT file, at the
    // record's fixed-size data or, for checks and uploads, at its bytes (boxcars, request).
    // Every record, header included, is laid out by its Layout: numbers little-endian, no
    // padding.

    /// <summary>A record of the store: its fields in file order, read or written by one method.</summary>
    public interface ILssRecord
    {
        void Layout(BoxcarFields f);
    }

    public static class LssRecordLayout
    {
        /// <summary>The record's bytes, laid out by its <see cref="ILssRecord.Layout"/>.</summary>
        public static byte[] ToBytes(ILssRecord record)
        {
            var data = new byte[1 << 16];
            var f = new BoxcarFields(data, 0, false);
            record.Layout(f);
            Array.Resize(ref data, f.Position);
            return data;
        }

        public static int SizeOf<T>() where T : ILssRecord, new() => ToBytes(new T()).Length;

        public static T Read<T>(byte[] data, int position) where T : ILssRecord, new()
        {
            var record = new T();
            record.Layout(new BoxcarFields(data, position, true));
            return record;
        }

        /// <summary>Unix seconds as a date; null when the time was never set (zero or less).</summary>
        public static DateTime? TryToDateTime(this int unixTime)
        {
            return unixTime > 0 ? unixTime.UnixTimeToDateTime() : (DateTime?)null;
        }
    }

    /// <summary>
    /// The header of an IDX entry. An inactive entry is a free slot; the keys identify the record
    /// (iKey0 is the check, employee or terminal number), GuidKey is a check's GUID.
    /// </summary>
    public struct INDEX_HEADER : ILssRecord
    {
        public bool bActiveFlag;
        public int iIndex, iDataOffset, iDataSize, iKey0, iKey1, iKey2, iKey3;
        public byte[] GuidKey;

        public Guid GetGuidKeyValue() => new Guid(GuidKey);

        public void Layout(BoxcarFields f) => f.F(ref bActiveFlag).F(ref iIndex).F(ref iDataOffset).F(ref iDataSize)
            .F(ref iKey0).F(ref iKey1).F(ref iKey2).F(ref iKey3).F(ref GuidKey, 16);
    }

    /// <summary>One IDX entry: its header and its record.</summary>
    public class LssIdxDatRecord<T>
    {
        public LssIdxDatRecord(INDEX_HEADER header, T data)
        {
            Header = header;
            Data = data;
        }

        public INDEX_HEADER Header { get; }

        public T Data { get; }
    }

    /// <summary>
    /// Reads every entry of an IDX file, inactive ones included, with its record. A record whose
    /// data lies outside the DAT file reads as a blank record.
    /// </summary>
    public abstract class LssIdxDatFileDataReader<T> where T : ILssRecord, new()
    {
        private readonly string _datFilePath;

        /// <param name="dataInIdx">true where T is the entry's index data, stored in the IDX file after the header.</param>
        protected LssIdxDatFileDataReader(string idxFilePath, bool dataInIdx)
        {
            _datFilePath = Path.ChangeExtension(idxFilePath, ".DAT");
            DatFileSize = new FileInfo(_datFilePath).Length;
            var idx = File.ReadAllBytes(idxFilePath);
            var dataSize = LssRecordLayout.SizeOf<T>();
            var entrySize = LssRecordLayout.SizeOf<INDEX_HEADER>() + (dataInIdx ? dataSize : 0);
            var dat = dataInIdx ? null : File.ReadAllBytes(_datFilePath);
            var records = new List<LssIdxDatRecord<T>>();
            for (var position = 0; position + entrySize <= idx.Length; position += entrySize)
            {
                var header = LssRecordLayout.Read<INDEX_HEADER>(idx, position);
                var data = dataInIdx ? LssRecordLayout.Read<T>(idx, position + entrySize - dataSize)
                    : header.iDataOffset >= 0 && (long)header.iDataOffset + dataSize <= dat.Length
                        ? LssRecordLayout.Read<T>(dat, header.iDataOffset)
                        : new T();
                records.Add(new LssIdxDatRecord<T>(header, data));
            }
            Records = records;
        }

        public IReadOnlyList<LssIdxDatRecord<T>> Records { get; }

        public long DatFileSize { get; }

        /// <summary>size bytes of the DAT file from offset; throws when they are not all there.</summary>
        public byte[] ReadDataFile(int offset, int size)
        {
            using (var dat = File.OpenRead(_datFilePath))
            {
                dat.Position = offset;
                var bytes = new BinaryReader(dat).ReadBytes(size);
                if (bytes.Length != size)
                    throw new EndOfStreamException($"{_datFilePath}: {size} bytes at {offset} run past the end of the file.");
                return bytes;
            }
        }
    }
}
