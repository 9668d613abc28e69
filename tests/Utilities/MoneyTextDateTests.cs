/*
 * Checks the point-of-sale utility helpers against fixed examples: rounding amounts to a basis,
 * formatting and parsing money in minor units, spelling numbers as words, wrapping receipt text,
 * masking connection-string passwords, converting Unix times, reading properties by name and
 * hashing files. Each fact passes literal inputs straight to the helpers and compares the results
 * with expected values.
 */
using System;
using System.IO;
using System.Linq;
using DalveRio.Pos.Utilities;
using DalveRio.Pos.Utilities.Security;
using Xunit;

namespace DalveRio.Tests.Utilities
{
    public class MoneyTextDateTests
    {
        [Fact]
        public void AmountsRoundToTheBasisAndFormatAsMoney()
        {
            // With basis 50, 1234 lies between 1200 and 1250, so Up and Round both give 1250.
            Assert.Equal(1250, MoneyTools.CalculateRoundAmount(1234, 50, RoundingType.Up));
            Assert.Equal(1250, MoneyTools.CalculateRoundAmount(1234, 50, RoundingType.Round));
            // 1224 is 24 above 1200, under the halfway point of 25, so Nearest gives 1200.
            Assert.Equal(1200, MoneyTools.CalculateRoundAmount(1224, 50, RoundingType.Nearest));
            Assert.Equal(1200, MoneyTools.CalculateRoundAmount(1249, 50, RoundingType.Down));
            // RoundUp on a negative amount moves away from zero, so -1201 becomes -1250.
            Assert.Equal(-1250, MoneyTools.CalculateRoundAmount(-1201, 50, RoundingType.RoundUp));
            // MathRound sends the midpoint 2.5 up to 3.
            Assert.Equal(3, MoneyTools.CalculateRoundAmount(2.5, 1, RoundingType.MathRound));
            Assert.Equal(2, MoneyTools.CalculateRoundAmount(2.9, 1, RoundingType.Down));
            Assert.Equal(3, MoneyTools.CalculateRoundAmount(2.999999999, 1, RoundingType.Nearest));
            // ToMoney divides by the given factor: 1234 over 100 is 12.34, and over 10 is 123.4.
            Assert.Equal("12.34", 1234L.ToMoney(100));
            Assert.Equal("123.4", 1234L.ToMoney(10));
            Assert.Equal(1234L, 12.34m.ToPennies(100));
            // The words end with a trailing space, and the fraction .35 is spelled as a whole
            // number.
            Assert.Equal("Four and Thirty Five ", StringTools.NumberToText(4.35));
            Assert.Equal("Minus Three and Fifty ", StringTools.NumberToText(-3.5));
            Assert.Equal("Doscientos Quince ", StringTools.NumberToText(215, "es"));
            Assert.Equal("Ciento Uno ", StringTools.NumberToText(101, "es"));
            Assert.False("1/2".IsNumeric());
        }

        [Fact]
        public void ReceiptTextWrapsAtThirtyTwoColumnsAndKeepsTheLastWord()
        {
            const string text = "The quick brown fox jumps over the lazy dog and runs far away";
            var lines = StringTools.WrapReceiptText(text).ToList();
            Assert.True(lines.Count > 1);
            Assert.All(lines, l => Assert.True(l.Length <= 32, l));
            // Joining the lines with single spaces gives back the text, so wrapping breaks only at
            // spaces and drops no word.
            Assert.Equal(text, string.Join(" ", lines));
            Assert.Equal(new[] { "short" }, StringTools.WrapReceiptText("short"));
            // The password "pw" becomes eight asterisks, so the mask does not show the password's
            // length.
            Assert.Equal("Server=db;password=********", StringTools.RemovePasswordFromConnectionString("Server=db;password=pw"));
        }

        [Fact]
        public void UnixTimesConvertBothWays()
        {
            var date = new DateTime(2020, 1, 1, 0, 0, 1, DateTimeKind.Utc);
            Assert.Equal(1577836801L, date.DateTimeToUnixTime());
            Assert.Equal(date, 1577836801L.UnixTimeToDateTime());
            // The int and long overloads both give back the same UTC time.
            Assert.Equal(date, 1577836801.UnixTimeToDateTime());
            Assert.Equal(1577836801L, new { Seconds = 1577836801L }.GetValue("Seconds"));
            Assert.Null(new { Zone = (string)null }.GetValue("Zone"));
        }

        [Fact]
        public void FileHashesAreLowerCaseHex()
        {
            var file = Path.GetTempFileName();
            File.WriteAllText(file, "abc");
            // The expected values are the standard MD5 and SHA-256 digests of "abc", in lowercase
            // hex.
            Assert.Equal("900150983cd24fb0d6963f7d28e17f72", HashingUtility.GetHash(HashType.MD5, file));
            Assert.Equal("ba7816bf8f01cfea414140de5dae2223b00361a396177a9cb410ff61f20015ad", HashingUtility.GetHash(HashType.SHA256, file));
        }
    }
}
