/*
 * Bit-mask constants for positions 0 to 15, and extension methods that test one bit of a byte.
 */
namespace DalveRio.Pos.Utilities
{
    public static class ByteExtensions
    {
        public const int Bit0 = (1 << 0);
        public const int Bit1 = (1 << 1);
        public const int Bit2 = (1 << 2);
        public const int Bit3 = (1 << 3);
        public const int Bit4 = (1 << 4);
        public const int Bit5 = (1 << 5);
        public const int Bit6 = (1 << 6);
        public const int Bit7 = (1 << 7);
        public const int Bit8 = (1 << 8);
        public const int Bit9 = (1 << 9);
        public const int Bit10 = (1 << 10);
        public const int Bit11 = (1 << 11);
        public const int Bit12 = (1 << 12);
        public const int Bit13 = (1 << 13);
        public const int Bit14 = (1 << 14);
        public const int Bit15 = (1 << 15);

        /// <summary>
        /// For example, b = 0x05 and offset 2 gives 0x05 &amp; 0x04 = 4, which is true. A byte has
        /// no bits above 7, so any offset from 8 to 31 gives false.
        /// </summary>
        public static bool IsBitSet(this byte b, int offset)
        {
            return (b & (1 << offset)) != 0;
        }

        public static bool IsBitNotSet(this byte b, int offset)
        {
            return (b & (1 << offset)) == 0;
        }
    }
}
