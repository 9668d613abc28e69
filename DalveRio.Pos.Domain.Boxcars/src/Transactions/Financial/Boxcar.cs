using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

namespace DalveRio.Pos.Domain.Boxcars.Transactions.Financial
{
    /// <summary>
    /// The header of every LSR record ("boxcar"): its type byte. A record is <see cref="Size"/>
    /// bytes, the header followed by the record's data.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct Boxcar
    {
        public const int Size = 35;

        public BoxcarType type;

        /// <summary>
        /// The type of the whole record after the one at index, or <see cref="BoxcarType.NONE"/>
        /// when no whole record follows.
        /// </summary>
        public static BoxcarType GetNextBoxcarType(byte[] boxcars, int index)
        {
            var next = index + Size;
            return next >= 0 && next + Size <= boxcars.Length ? (BoxcarType)boxcars[next] : BoxcarType.NONE;
        }

        /// <summary>
        /// The index of the record after the one at index when it has the given type, else -1.
        /// </summary>
        public static int PeekNextBoxcarType(byte[] boxcars, int index, BoxcarType type)
        {
            return GetNextBoxcarType(boxcars, index) == type ? index + Size : -1;
        }

        /// <summary>
        /// The text of ASCII bytes up to the first zero byte.
        /// </summary>
        public static string ConvertAsciiBytesToString(byte[] bytes)
        {
            if (bytes == null)
                return null;
            var end = Array.IndexOf(bytes, (byte)0);
            return Encoding.ASCII.GetString(bytes, 0, end < 0 ? bytes.Length : end);
        }

        /// <summary>
        /// The text cut to length - 1 characters and ended by a zero character, so that it fits a
        /// field of length characters; null gives the empty text.
        /// </summary>
        public static string CreateNullTerminatedString(string text, int length)
        {
            text = text ?? string.Empty;
            return (text.Length < length ? text : text.Substring(0, length - 1)) + '\0';
        }
    }

    /// <summary>
    /// A record's fields in record order, read from or written to its data; the same
    /// <see cref="BoxcarRecord.Layout"/> serves both ways. Numbers are little-endian, text is
    /// zero-padded, and consecutive flags share a byte, one bit each.
    /// </summary>
    public sealed class BoxcarFields
    {
        private readonly byte[] _data;
        private readonly bool _reading;
        private int _position;
        private int _bit = 8;

        public BoxcarFields(byte[] data, int position, bool reading)
        {
            _data = data;
            _position = position;
            _reading = reading;
        }

        /// <summary>The position after the last field read or written.</summary>
        public int Position => _position;

        private long Number(long value, int size)
        {
            _bit = 8;
            if (_reading)
            {
                value = 0;
                for (var k = size - 1; k >= 0; k--)
                    value = (value << 8) | _data[_position + k];
            }
            else
            {
                for (var k = 0; k < size; k++)
                    _data[_position + k] = (byte)(value >> (8 * k));
            }
            _position += size;
            return value;
        }

        public BoxcarFields F(ref byte v) { v = (byte)Number(v, 1); return this; }
        public BoxcarFields F(ref sbyte v) { v = (sbyte)Number(v, 1); return this; }
        public BoxcarFields F(ref short v) { v = (short)Number(v, 2); return this; }
        public BoxcarFields F(ref ushort v) { v = (ushort)Number(v, 2); return this; }
        public BoxcarFields F(ref int v) { v = (int)Number(v, 4); return this; }
        public BoxcarFields F(ref uint v) { v = (uint)Number(v, 4); return this; }
        public BoxcarFields F(ref long v) { v = Number(v, 8); return this; }
        public BoxcarFields F(ref double v) { v = BitConverter.Int64BitsToDouble(Number(BitConverter.DoubleToInt64Bits(v), 8)); return this; }

        public BoxcarFields F<T>(ref T v) where T : struct, Enum
        {
            var size = Marshal.SizeOf(Enum.GetUnderlyingType(typeof(T)));
            v = (T)Enum.ToObject(typeof(T), Number(Convert.ToInt64(v), size));
            return this;
        }

        /// <summary>A flag: one bit of the current flag byte, or of a new one when it is full.</summary>
        public BoxcarFields F(ref bool v)
        {
            if (_bit == 8)
            {
                _position++;
                _bit = 0;
            }
            var mask = (byte)(1 << _bit++);
            if (_reading)
                v = (_data[_position - 1] & mask) != 0;
            else if (v)
                _data[_position - 1] |= mask;
            return this;
        }

        /// <summary>Bytes: a field of size bytes.</summary>
        public BoxcarFields F(ref byte[] v, int size)
        {
            _bit = 8;
            if (_reading)
            {
                v = new byte[size];
                Array.Copy(_data, _position, v, 0, size);
            }
            else if (v != null)
                Array.Copy(v, 0, _data, _position, Math.Min(size, v.Length));
            _position += size;
            return this;
        }

        /// <summary>ANSI text in size bytes, read up to its first zero byte.</summary>
        public BoxcarFields A(ref string v, int size) => Text(ref v, size, Encoding.Default, 1);

        /// <summary>UTF-16 text of at most length characters.</summary>
        public BoxcarFields U(ref string v, int length) => Text(ref v, length * 2, Encoding.Unicode, 2);

        private BoxcarFields Text(ref string v, int size, Encoding encoding, int unit)
        {
            byte[] bytes = _reading ? null : encoding.GetBytes(v ?? string.Empty);
            F(ref bytes, size);
            if (_reading)
            {
                var end = 0;
                while (end < size && (bytes[end] != 0 || (unit == 2 && bytes[end + 1] != 0)))
                    end += unit;
                v = encoding.GetString(bytes, 0, end);
            }
            return this;
        }
    }

    /// <summary>
    /// One LSR record: the type byte, then the fields that <see cref="Layout"/> names, in the
    /// <see cref="Boxcar.Size"/> bytes of the record.
    /// </summary>
    public abstract class BoxcarRecord
    {
        public BoxcarType ItsType;

        protected BoxcarRecord(BoxcarType type)
        {
            ItsType = type;
        }

        /// <summary>Reads the record at p, an address into a pinned boxcar array.</summary>
        protected BoxcarRecord(IntPtr p)
        {
            var data = new byte[Boxcar.Size];
            Marshal.Copy(p, data, 0, Boxcar.Size);
            ItsType = (BoxcarType)data[0];
            Layout(new BoxcarFields(data, Marshal.SizeOf(typeof(Boxcar)), true));
        }

        protected abstract void Layout(BoxcarFields f);

        public void CopyToMemoryStream(MemoryStream stream)
        {
            var data = new byte[Boxcar.Size];
            data[0] = (byte)ItsType;
            Layout(new BoxcarFields(data, Marshal.SizeOf(typeof(Boxcar)), false));
            stream.Write(data, 0, data.Length);
        }

        /// <summary>Cuts a text into pieces of the given length, one a record (at least one); the reader joins them.</summary>
        protected static IEnumerable<string> Pieces(string text, int length)
        {
            text = text ?? string.Empty;
            var i = 0;
            do
            {
                yield return text.Substring(i, Math.Min(length, text.Length - i));
                i += length;
            } while (i < text.Length);
        }
    }
}
