/*
 * Defines the card records of a payment and the 160-byte block that is encrypted with the card
 * number and tracks. Each class names its fields once in a Layout or Data method. BoxcarRecord
 * runs that list to write a 35-byte record and, in the IntPtr constructors, to read one back, so
 * field order and sizes here are the stored format. Every record here starts with pay_index, which
 * ties it to a payment; the ORDER_CCA records share one type and add a number byte after it.
 * Static Create helpers build a record from arguments and append it to a MemoryStream.
 */
using System;
using System.IO;
using System.Text.RegularExpressions;

namespace DalveRio.Pos.Domain.Boxcars.Transactions.Financial
{
    // Card records of a payment: the ORDER_CCA records 1 to 22 (one type, told apart by their
    // number), the auxiliary card records and the encrypted card data.

    /// <summary>An ORDER_CCA record: pay_index, the record's number, then 32 bytes of its data.</summary>
    public abstract class ORDERCCA : BoxcarRecord
    {
        public byte pay_index;
        private byte number;

        /// <summary>
        /// The writing constructor fixes the number byte. The reading constructor leaves it to
        /// Layout, which fills number from byte 2 of the stored record, the same byte the static
        /// Number reads.
        /// </summary>
        protected ORDERCCA(byte number) : base(BoxcarType.ORDER_CCA) { this.number = number; }
        protected ORDERCCA(IntPtr p) : base(p) { }

        /// <summary>The number of the ORDER_CCA record at index.</summary>
        public static byte Number(byte[] boxcars, int index) => boxcars[index + 2];

        /// <summary>
        /// Data starts after two bytes, pay_index and number, so each subclass has 32 bytes. For
        /// example, ORDERCCA1 uses 1 + 1 + 4 + 4 + 17 = 27 of them and ORDERCCA2 uses all 32.
        /// </summary>
        protected override void Layout(BoxcarFields f) => Data(f.F(ref pay_index).F(ref number));

        protected abstract void Data(BoxcarFields f);
    }

    public class ORDERCCA1 : ORDERCCA
    {
        public byte tender_id, cca_version;
        public int amount;
        public string exp_date, card_num;

        public ORDERCCA1() : base(1) { }
        public ORDERCCA1(IntPtr p) : base(p) { }

        /// <summary>
        /// A text is cut at its field size when written. A four-character exp_date fills its 4
        /// bytes with no trailing zero, and the reader then stops at the field end.
        /// </summary>
        protected override void Data(BoxcarFields f) => f.F(ref tender_id).F(ref cca_version).F(ref amount).A(ref exp_date, 4).A(ref card_num, 17);
    }

    public class ORDERCCA2 : ORDERCCA
    {
        public int auth_time;
        public byte auth_method, auth_center;
        public string auth_code, auth_tracking;

        public ORDERCCA2() : base(2) { }
        public ORDERCCA2(IntPtr p) : base(p) { }

        protected override void Data(BoxcarFields f) => f.F(ref auth_time).F(ref auth_method).F(ref auth_center).A(ref auth_code, 8).A(ref auth_tracking, 18);
    }

    public class ORDERCCA3 : ORDERCCA
    {
        public string name;

        public ORDERCCA3() : base(3) { }
        public ORDERCCA3(IntPtr p) : base(p) { }

        protected override void Data(BoxcarFields f) => f.A(ref name, 29);
    }

    public class ORDERCCA4 : ORDERCCA
    {
        public string t2_extra;

        public ORDERCCA4() : base(4) { }
        public ORDERCCA4(IntPtr p) : base(p) { }

        protected override void Data(BoxcarFields f) => f.A(ref t2_extra, 29);
    }

    public class ORDERCCA5 : ORDERCCA
    {
        public string t1_extra;

        public ORDERCCA5() : base(5) { }
        public ORDERCCA5(IntPtr p) : base(p) { }

        protected override void Data(BoxcarFields f) => f.A(ref t1_extra, 29);
    }

    public class ORDERCCA6 : ORDERCCA
    {
        public string message;

        public ORDERCCA6() : base(6) { }
        public ORDERCCA6(IntPtr p) : base(p) { }

        protected override void Data(BoxcarFields f) => f.A(ref message, 29);
    }

    public class ORDERCCA9 : ORDERCCA
    {
        public string settle_data;

        public ORDERCCA9() : base(9) { }
        public ORDERCCA9(IntPtr p) : base(p) { }

        protected override void Data(BoxcarFields f) => f.A(ref settle_data, 30);
    }

    public class ORDERCCA14 : ORDERCCA
    {
        public string full_card_num;

        public ORDERCCA14() : base(14) { }
        public ORDERCCA14(IntPtr p) : base(p) { }

        protected override void Data(BoxcarFields f) => f.A(ref full_card_num, 30);
    }

    public class ORDERCCA21 : ORDERCCA
    {
        public string auth_xref1;

        public ORDERCCA21() : base(21) { }
        public ORDERCCA21(IntPtr p) : base(p) { }

        protected override void Data(BoxcarFields f) => f.A(ref auth_xref1, 29);
    }

    public class ORDERCCA22 : ORDERCCA
    {
        public string auth_xref2;

        public ORDERCCA22() : base(22) { }
        public ORDERCCA22(IntPtr p) : base(p) { }

        protected override void Data(BoxcarFields f) => f.A(ref auth_xref2, 29);
    }

    /// <summary>
    /// A 32-character part of a track, its digits masked (the track itself travels encrypted in
    /// <see cref="CCA_DATA_V2"/>): track 2 in records 7 and 8, track 1 in records 11 to 13.
    /// </summary>
    public abstract class ORDERCCATRACK : ORDERCCA
    {
        /// <summary>
        /// offset picks which 32-character slice of the track this record holds: 0 and 32 for track
        /// 2 (records 7 and 8), and 0, 32 and 64 for track 1 (records 11 to 13).
        /// </summary>
        private readonly int offset;
        public string track_part;

        protected ORDERCCATRACK(byte number, int offset) : base(number) { this.offset = offset; }

        /// <summary>Writes the part of track that starts at offset, empty past its end.</summary>
        protected void Write(MemoryStream stream, byte index, string track)
        {
            pay_index = index;
            // Every digit of the slice becomes X before it is stored. A 37-character track 2 gives
            // record 7 characters 0 to 31 and record 8 characters 32 to 36. Characters past 95 of
            // track 1 fall in no record. A null or too short track still writes a record, with
            // empty text.
            track_part = track == null || track.Length <= offset ? string.Empty : Regex.Replace(track.Substring(offset, Math.Min(32, track.Length - offset)), "[0-9]", "X");
            CopyToMemoryStream(stream);
        }

        /// <summary>
        /// 32 bytes of text after the 2-byte head fill the 34 data bytes. A full slice therefore
        /// has no zero terminator, and the reader stops at the field end.
        /// </summary>
        protected override void Data(BoxcarFields f) => f.A(ref track_part, 32);
    }

    public class ORDERCCA7 : ORDERCCATRACK
    {
        /// <summary>
        /// The constructor is private, so track records are made only through Create, which writes
        /// at once and keeps no object.
        /// </summary>
        private ORDERCCA7() : base(7, 0) { }
        public static void Create(MemoryStream stream, byte index, string track2) => new ORDERCCA7().Write(stream, index, track2);
    }

    public class ORDERCCA8 : ORDERCCATRACK
    {
        private ORDERCCA8() : base(8, 32) { }
        public static void Create(MemoryStream stream, byte index, string track2) => new ORDERCCA8().Write(stream, index, track2);
    }

    public class ORDERCCA11 : ORDERCCATRACK
    {
        private ORDERCCA11() : base(11, 0) { }
        public static void Create(MemoryStream stream, byte index, string track1) => new ORDERCCA11().Write(stream, index, track1);
    }

    public class ORDERCCA12 : ORDERCCATRACK
    {
        private ORDERCCA12() : base(12, 32) { }
        public static void Create(MemoryStream stream, byte index, string track1) => new ORDERCCA12().Write(stream, index, track1);
    }

    public class ORDERCCA13 : ORDERCCATRACK
    {
        private ORDERCCA13() : base(13, 64) { }
        public static void Create(MemoryStream stream, byte index, string track1) => new ORDERCCA13().Write(stream, index, track1);
    }

    public class ORDERCCAAUX : BoxcarRecord
    {
        public byte pay_index;
        public string aux_auth_code, aux_settle_code;

        public ORDERCCAAUX() : base(BoxcarType.OL_CCAAUX) { }
        public ORDERCCAAUX(IntPtr p) : base(p) { }

        /// <summary>
        /// Uses 1 + 14 + 14 = 29 of the 34 data bytes; the rest stay zero.
        /// </summary>
        protected override void Layout(BoxcarFields f) => f.F(ref pay_index).A(ref aux_auth_code, 14).A(ref aux_settle_code, 14);
    }

    public class ORDERCCAAUX2 : BoxcarRecord
    {
        public byte pay_index, entry_mode, verification_mode, SessionEncrypted;
        public uint encryption_seed;
        public bool fallback_swipe_flag, IsRfId;
        public string issue_number, start_date, postal_code;

        public ORDERCCAAUX2() : base(BoxcarType.OL_CCAAUX2) { }
        public ORDERCCAAUX2(IntPtr p) : base(p) { }

        /// <summary>
        /// The four one-byte fields come first, then encryption_seed as 4 little-endian bytes. One
        /// flag byte follows, with fallback_swipe_flag in bit 0 and IsRfId in bit 1. Then come 3, 8
        /// and 9 bytes of text, 29 bytes in all.
        /// </summary>
        protected override void Layout(BoxcarFields f) => f.F(ref pay_index).F(ref entry_mode).F(ref verification_mode).F(ref SessionEncrypted)
            .F(ref encryption_seed).F(ref fallback_swipe_flag).F(ref IsRfId).A(ref issue_number, 3).A(ref start_date, 8).A(ref postal_code, 9);
    }

    /// <summary>The encrypted card number, 32 bytes.</summary>
    public class ORDERCCAAUX3 : BoxcarRecord
    {
        public byte pay_index;
        private byte[] data;

        /// <summary>
        /// Only this constructor sets pay_index. Data must be given through SetData before
        /// CopyToMemoryStream, or the 32-byte field is written as zeros.
        /// </summary>
        public ORDERCCAAUX3(byte index) : base(BoxcarType.OL_CCAAUX3) { pay_index = index; }
        public ORDERCCAAUX3(IntPtr p) : base(p) { }

        public byte[] GetData() => data;
        /// <summary>
        /// The array is kept as given. On write, only its first 32 bytes are used, and a shorter
        /// array leaves the rest zero.
        /// </summary>
        public void SetData(byte[] value) => data = value;

        /// <summary>
        /// Reading allocates a new 32-byte array, so GetData after a read returns 32 bytes.
        /// </summary>
        protected override void Layout(BoxcarFields f) => f.F(ref pay_index).F(ref data, 32);
    }

    /// <summary>Encrypted card data, 32 bytes a record, in as many records as it takes.</summary>
    public class ORDERCCAAUX4 : BoxcarRecord
    {
        public byte pay_index;
        private byte[] data;

        private ORDERCCAAUX4() : base(BoxcarType.OL_CCAAUX4) { }
        public ORDERCCAAUX4(IntPtr p) : base(p) { }

        public byte[] GetData() => data;

        public static void Create(MemoryStream stream, byte index, byte[] cardData)
        {
            // Cuts cardData into 32-byte parts, one record each, with the last part zero-padded.
            // For example, 70 bytes give records holding 32, 32 and 6 bytes, the last followed by
            // 26 zero bytes. An empty array writes no record, and the original length is not
            // stored.
            for (var i = 0; i < cardData.Length; i += 32)
            {
                var part = new byte[32];
                Array.Copy(cardData, i, part, 0, Math.Min(32, cardData.Length - i));
                new ORDERCCAAUX4 { pay_index = index, data = part }.CopyToMemoryStream(stream);
            }
        }

        protected override void Layout(BoxcarFields f) => f.F(ref pay_index).F(ref data, 32);
    }

    /// <summary>A payment's text of up to 33 bytes: the card's security token.</summary>
    public class ORDERSECTOK : BoxcarRecord
    {
        public byte pay_index;
        public string data;

        private ORDERSECTOK() : base(BoxcarType.ORDER_SECTOK) { }
        public ORDERSECTOK(IntPtr p) : base(p) { }

        public static void Create(MemoryStream stream, byte index, string text) => new ORDERSECTOK { pay_index = index, data = text }.CopyToMemoryStream(stream);

        /// <summary>
        /// The text takes 33 bytes after pay_index, filling the record, so a 33-byte text has no
        /// terminating zero.
        /// </summary>
        protected override void Layout(BoxcarFields f) => f.F(ref pay_index).A(ref data, 33);
    }

    public class ORDERP2PEDATA : BoxcarRecord
    {
        public byte pay_index;
        public string data;

        private ORDERP2PEDATA() : base(BoxcarType.ORDER_P2PEDATA) { }
        public ORDERP2PEDATA(IntPtr p) : base(p) { }

        public static void Create(MemoryStream stream, byte index, string text) => new ORDERP2PEDATA { pay_index = index, data = text }.CopyToMemoryStream(stream);

        /// <summary>
        /// Same 1 + 33 byte layout as ORDERSECTOK and ORDERTXSTATE; only the type byte tells them
        /// apart.
        /// </summary>
        protected override void Layout(BoxcarFields f) => f.F(ref pay_index).A(ref data, 33);
    }

    public class ORDERTXSTATE : BoxcarRecord
    {
        public byte pay_index;
        public string data;

        private ORDERTXSTATE() : base(BoxcarType.ORDER_TXSTATE) { }
        public ORDERTXSTATE(IntPtr p) : base(p) { }

        public static void Create(MemoryStream stream, byte index, string text) => new ORDERTXSTATE { pay_index = index, data = text }.CopyToMemoryStream(stream);

        protected override void Layout(BoxcarFields f) => f.F(ref pay_index).A(ref data, 33);
    }

    /// <summary>The card's reference retrieval number.</summary>
    public class ORDERRRN : BoxcarRecord
    {
        public byte pay_index;
        public string data;

        /// <summary>
        /// Unlike the records written through Create, this one is built first, filled through
        /// SetData, then written with CopyToMemoryStream.
        /// </summary>
        public ORDERRRN(byte index) : base(BoxcarType.ORDER_RRN) { pay_index = index; }
        public ORDERRRN(IntPtr p) : base(p) { }

        public void SetData(string value) => data = value;

        protected override void Layout(BoxcarFields f) => f.F(ref pay_index).A(ref data, 33);
    }

    /// <summary>One EMV value of a card payment.</summary>
    public class ORDEREMVINFO : BoxcarRecord
    {
        public byte pay_index;
        public EmvInfoSubType sub_type;
        public string data;

        private ORDEREMVINFO() : base(BoxcarType.ORDER_EMVINFO) { }
        public ORDEREMVINFO(IntPtr p) : base(p) { }

        public static void Create(MemoryStream stream, byte index, EmvInfoSubType type, string text) =>
            new ORDEREMVINFO { pay_index = index, sub_type = type, data = text }.CopyToMemoryStream(stream);

        /// <summary>
        /// sub_type is read and written as one byte because EmvInfoSubType is byte-based. data then
        /// has 32 bytes: 1 + 1 + 32 = 34.
        /// </summary>
        protected override void Layout(BoxcarFields f) => f.F(ref pay_index).F(ref sub_type).A(ref data, 32);
    }

    /// <summary>
    /// The card number and tracks that are encrypted together when a card has track data; a
    /// sentinel of -1 marks this version.
    /// </summary>
    public class CCA_DATA_V2
    {
        /// <summary>
        /// Size equals the sum of the Layout fields, 4 + 28 + 80 + 48 = 160, so Serialize fills the
        /// array exactly. Changing a field size without changing Size makes Layout index past the
        /// array or leave bytes unused.
        /// </summary>
        public const int Size = 160;
        public int sentinel;
        public string card_num, track1_data, track2_data;

        public CCA_DATA_V2() { }

        /// <summary>Reads the decrypted data of <see cref="Serialize"/>.</summary>
        public CCA_DATA_V2(byte[] data) => Layout(new BoxcarFields(data, 0, true));

        public byte[] Serialize()
        {
            var data = new byte[Size];
            Layout(new BoxcarFields(data, 0, false));
            return data;
        }

        /// <summary>
        /// There is no type byte, so sentinel is the first four bytes, little-endian. The reading
        /// constructor needs at least 160 bytes, or Layout indexes past the end.
        /// </summary>
        private void Layout(BoxcarFields f) => f.F(ref sentinel).A(ref card_num, 28).A(ref track1_data, 80).A(ref track2_data, 48);
    }
}
