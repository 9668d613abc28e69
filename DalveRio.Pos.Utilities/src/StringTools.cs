/*
 * Gathers stateless string helpers, most of them extension methods, that work independently of one
 * another. They cover Base64 round-tripping of UTF-8 text, masking of card-like or phone-like
 * values, and character checks and filtering. They also build URLs, chunk and word-wrap text,
 * quote values for CSV and SQL, split scripts on GO lines, and spell amounts out in English or
 * Spanish words. No method keeps state between calls, so they can be called in any order. For
 * amounts in words, NumberToText splits the amount into whole and fractional parts and hands each
 * to a private recursive speller; the Spanish speller recurses into itself, while the English one
 * calls back through NumberToText.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace DalveRio.Pos.Utilities
{
    public static class StringTools
    {
        //A bunch of simple extensions methods that take a string and provide a common processing function...etc

        public static string StringToBase64(this string input)
        {
            // The text is encoded as UTF-8 bytes, so Base64ToString restores the same text; for
            // example "abc" becomes "YWJj".
            var encodedPassword = Convert.ToBase64String(Encoding.UTF8.GetBytes(input));

            return encodedPassword;
        }

        public static string Base64ToString(this string base64Input)
        {
            // Input that is not valid Base64 makes Convert.FromBase64String throw a
            // FormatException; the decoded bytes are read as UTF-8 to mirror StringToBase64.
            var decodedPassword = Encoding.UTF8.GetString(Convert.FromBase64String(base64Input));

            return decodedPassword;
        }

        public static string RemovePasswordFromConnectionString(string connectionString)
        {
            // The lookbehind keeps "Password=" (in any case) and the ';' in place and only stars the
            // value, also when the password is last and has no trailing ';'.
            string passwordPattern = @"(?<=Password=)[^;]*";
            return Regex.Replace(connectionString, passwordPattern, "********", RegexOptions.IgnoreCase);
        }

        public static string Mask(this string valueToMask)
        {
            // Values of more than four characters always become twelve stars plus the last four,
            // whatever their length, so "123456" becomes "************3456"; four or fewer
            // characters come back unchanged.
            if (valueToMask.Length > 4)
            {
                valueToMask = ("".PadLeft(12, '*') + valueToMask.Substring(valueToMask.Length - 4));

            }
            return valueToMask;
        }

        public static string Mask(this string valueToMask, MaskType type)
        {
            switch (type)
            {
                case MaskType.AllButLast4:
                    // Unlike Mask without a type, the X padding matches the original length, so
                    // "1234567890" becomes "XXXXXX7890".
                    if (valueToMask.Length > 4)
                    {
                        //Replace the value behind the 4 last positions with the masking 'X'
                        valueToMask = ("".PadLeft(valueToMask.Length - 4, 'X') + valueToMask.Substring(valueToMask.Length - 4));
                    }
                    else
                    {
                        // Values of four or fewer characters are hidden completely, so "123"
                        // becomes "XXX" and an empty string stays empty.
                        valueToMask = "".PadLeft(valueToMask.Length, 'X');
                    }
                    break;
                case MaskType.Phone:
                    // Null or blank input is returned as is; otherwise every digit that is not
                    // among the last four digits ending the string becomes '*' while non-digits
                    // stay, so "555-123-4567" becomes "***-***-4567".
                    if (string.IsNullOrWhiteSpace(valueToMask))
                    {
                        return valueToMask;
                    }
                    //Credit card regex brought in from https://regex101.com/r/sU0sB3/1
                    return Regex.Replace(valueToMask, @"\d(?!\d{0,3}$)", "*");
                default:
                    // Any MaskType value without a case here ends in an exception instead of
                    // returning the input.
                    throw new Exception(string.Format("MaskType [{0}] is invalid.", type));
            }

            return valueToMask;
        }

        public static Boolean HasControlChars(String s)
        {
            // Returns on the first control character found; an empty string gives false.
            foreach (char c in s)
            {
                if (Char.IsControl(c))
                {
                    return true;
                }
            }

            return false;
        }

        //Does not contain any non-ascii characters
        public static bool IsAscii(this string s)
        {
            if (s != null)
            {
                // Only printable ASCII, codes 32 through 126, passes, so tabs and line breaks
                // count as non-ASCII here; an empty string gives true because All holds when there
                // are no items.
                return s.All(c => c > 31 && c < 127);
            }
            else
            {
                return true;
            }
        }

        public static string ConvertStringToAscii(this string CheckString)
        {
            StringBuilder CleanedString = new StringBuilder();

            //Ascii characters are from 0 to 127. Check each character in the string and copy over into the new string if they are ascii
            foreach (var item in CheckString)
            {
                // Keeps each character below code 127, so control characters such as tabs stay
                // while code 127 and every non-ASCII character are dropped; for example "café"
                // becomes "caf".
                if (item < 127)
                    CleanedString.Append(item);
            }

            return CleanedString.ToString();
        }

        public static bool IsNumeric(this string s)
        {
            // Only plain digits count: a sign, decimal point or space makes the result false, so
            // "12.5" is not numeric.
            if (s != null)
            {
                // Accepts character codes 48 through 57. Null and empty strings return true.
                return s.All(c => c > 47 && c < 58);
            }
            else
            {
                return true;
            }
        }

        public static string ToWebServerUrl(this string webServer, bool enableSsl)
        {
            return string.Format("{0}://{1}", enableSsl ? "https" : "http", webServer);
        }

        public static string ToWebServerUrl(this string webServer, int port, bool enableSsl)
        {
            if (port == 80 || port == 443)
            {
                return string.Format("{0}://{1}", enableSsl ? "https" : "http", webServer);
            }

            return string.Format("{0}://{1}:{2}", enableSsl ? "https" : "http", webServer, port);
        }

        //Return an enumerable set of strings that are broken up based on chunk size
        public static IEnumerable<string> Split(string value, int chunkSize)
        {
            List<String> outStrings;
            if (string.IsNullOrEmpty(value))
            {
                // Null or empty input yields one empty string rather than an empty sequence.
                outStrings = new List<String>(1) { string.Empty };
            }
            else
            {
                // The last chunk takes whatever is left; "abcdefg" with chunkSize 3 gives
                // ceil(7/3) = 3 chunks: "abc", "def" and "g".
                int outLength = (int)Math.Ceiling(value.Length / (double)chunkSize);
                outStrings = new List<String>(outLength);
                int lastIndex = outLength - 1;
                outStrings.AddRange(
                    Enumerable.Range(0, outLength).Select(
                        i => (value.Substring(i * chunkSize, (i == lastIndex) ? (value.Length - i * chunkSize) : chunkSize))));
            }

            return outStrings;
        }

        public static IEnumerable<string> WrapReceiptText(string text)
        {
            // Text of 32 characters or fewer, and null or empty text, comes back as a single item
            // unchanged.
            if (String.IsNullOrEmpty(text) || text.Length <= 32)
            {
                return new string[] { text };
            }

            StringBuilder buffer = new StringBuilder();
            StringReader reader = new StringReader(text);
            List<string> lines = new List<string>();

            string line = null;
            bool firstLine = true;
            while ((line = reader.ReadLine()) != null)
            {
                int lineLength = 0;

                // Only the first line read from the text is wrapped; any later lines are read and
                // left out of the result.
                if (firstLine)
                {
                    firstLine = false;

                    string[] words = line.Split(new char[] { ' ' });
                    for (int i = 0; i < words.Length; i++)
                    {
                        string word = words[i];
                        if (i != 0)
                        {
                            buffer.Append(" ");
                            lineLength++;
                        }
                        // A word moves to a new line when it would bring the length, counting the
                        // space just added, to 32 or more, so lines holding several words stay
                        // under 32 characters; a single long word is never split.
                        if (lineLength + word.Length >= 32)
                        {
                            // Trim drops the space that was appended before the word that moved
                            // down.
                            lines.Add(buffer.ToString().Trim(new char[] { ' ' }));
                            buffer.Clear();
                            buffer.Append(word);
                            lineLength = word.Length;
                        }
                        else
                        {
                            buffer.Append(word);
                            lineLength += word.Length;
                        }
                    }

                    // Flushes the words still in the buffer as the final line.
                    lines.Add(buffer.ToString().Trim(new char[] { ' ' }));
                }
            }

            return lines;
        }

        public static string WordWrap(this string text, int width, params char[] wordBreakChars)
        {
            // A width of 0, or a width at least the text length, returns the text unchanged before
            // the break characters are even checked.
            if (String.IsNullOrEmpty(text) || width == 0 || width >= text.Length)
            {
                return text;
            }
            if (wordBreakChars == null || wordBreakChars.Length == 0)
            {
                throw new InvalidOperationException("Word break characters cannot be null or empty.");
            }

            StringBuilder buffer = new StringBuilder();
            StringReader reader = new StringReader(text);

            string line = null;
            bool firstLine = true;
            while ((line = reader.ReadLine()) != null)
            {
                int lineLength = 0;
                if (!firstLine)
                {
                    // Each line break in the input starts a new output line, using the
                    // Environment.NewLine that AppendLine writes.
                    buffer.AppendLine();
                    lineLength = 0;
                }
                else
                {
                    firstLine = false;
                }

                // Words are split on any break character and joined back with a single space, so
                // other break characters, such as '-', become spaces in the output.
                string[] words = line.Split(wordBreakChars);
                for (int i = 0; i < words.Length; i++)
                {
                    string word = words[i];
                    if (i != 0)
                    {
                        buffer.Append(" ");
                        lineLength++;
                    }
                    // The break comes after the joining space, so that space stays at the end of
                    // the previous line; "aaa bbb ccc" with width 8 gives "aaa bbb " and then
                    // "ccc".
                    if ((lineLength + word.Length) >= width)
                    {
                        //Append a line break on the StringBuilder
                        buffer.AppendLine();
                        //reset line length to zero
                        lineLength = 0;
                    }
                    buffer.Append(word);
                    lineLength += word.Length;
                }
            }
            return buffer.ToString();
        }

        //Converts a string to a value string for inserting within a csv
        public static string ToEscapedCsv(this string s)
        {
            if (s == null)
                return s;

            // Values with no comma, quote, CR or LF go out unquoted.
            if (!s.Contains(",") && !s.Contains("\"") && !s.Contains("\r") && !s.Contains("\n"))
                return s;

            var output = new StringBuilder();
            output.Append("\"");

            foreach (var c in s)
            {
                output.Append(c);
                // Each quote is doubled inside the wrapping quotes, so He said "hi" becomes "He
                // said ""hi""".
                if (c == '"')
                    output.Append("\"");
            }

            output.Append("\"");

            return output.ToString();
        }

        public static string SqlEncode(this string s)
        {
            if (!string.IsNullOrWhiteSpace(s))
            {
                // Doubles every single quote so the value can sit inside a SQL string literal, so
                // O'Brien becomes O''Brien; null and blank values come back as they are.
                return s.Replace("\'", "\'\'");
            }
            return s;
        }

        //Use this method when trying to execute a SQL script file that contains multiple statements. Usually we would seperate out the statements based on the delimiter GO
        public static string[] GetExecuteCommandsFromScript(string script)
        {
            // Multiline makes ^ and $ match at each line, so only lines holding GO alone, in any
            // case and with optional whitespace, split the script; a GO inside other text is kept,
            // and the GO lines themselves are not in the result.
            return Regex.Split(script, @"^\s*GO\s*$", RegexOptions.IgnoreCase | RegexOptions.Multiline).ToArray();
        }

        public static string NumberToText(double amount, string language = "en", int currencyDecimalDigits = 2)
        {
            //Default to English when no language is given
            if (string.IsNullOrWhiteSpace(language))
            {
                language = "en";
            }

            // The cast truncates toward zero, so 12.99 gives 12 and -3.5 gives -3.
            int intAmount = (int)amount;

            //Determine how many decimals are indicated by the currencyDecimalDigits
            int decimalAmount = 0;
            // The fraction is detected from the invariant-culture text, so 12.0 prints as "12" and
            // gets no decimal words; digits past currencyDecimalDigits are cut off, so 12.345 with
            // 2 digits gives 1234.5 - 1200 = 34.5, truncated to 34.
            if (amount.ToString(CultureInfo.InvariantCulture).Contains("."))
            {
                //This will determine power of what number is indicated by how many decimal places to the original value (Ex: 10, 100, 1000, 10000, etc)
                var pow = Math.Pow(10, currencyDecimalDigits);
                // For 12.5 with 2 digits this is 1250 - 1200 = 50, which is read out as "Fifty".
                // Decimal keeps the cents exact, so 4.35 gives 435 - 400 = 35.
                decimalAmount = (int)(((decimal)pow * (decimal)amount) - (intAmount * (decimal)pow));
                // A negative whole part already carries the sign, so -3.5 reads "Minus Three and Fifty".
                if (intAmount != 0) decimalAmount = Math.Abs(decimalAmount);
            }

            string strWordAmount = "";
            // Only "es", in any case, selects Spanish; every other language code falls back to
            // English.
            switch (language.ToLower())
            {
                case "es":
                    strWordAmount = NumberToSpanishText(intAmount);
                    break;
                default:
                    strWordAmount = NumberToEnglishText(intAmount);
                    break;
            }

            // The spellers end every word with a space, which is why the formats below put none
            // before "and" or "punto"; 0.25 has an empty whole part and gives "and Twenty Five ".
            if (decimalAmount == 0)
            {
                return strWordAmount;
            }
            //If there is a float value, we need to append the decimal character to the strWordAmount and then return the value
            switch (language.ToLower())
            {
                case "es":
                    return string.Format("{0}punto {1}", strWordAmount, NumberToSpanishText(decimalAmount));
            }

            //Return default value of English amount
            return string.Format("{0}and {1}", strWordAmount, NumberToEnglishText(decimalAmount));
        }

        /// <summary>
        /// Spells a whole number by peeling off the largest group (billions, millions, thousands,
        /// hundreds, tens) and spelling the rest; recursive calls go through NumberToText, which
        /// for an integer argument finds no fraction and reaches this method again in English.
        /// </summary>
        private static string NumberToEnglishText(int n)
        {
            if (n < 0)
            {
                return "Minus " + NumberToText(-n);
            }
            // Zero spells as an empty string, so round values end without a trailing "Zero";
            // traced, 245 gives "Two " + "Hundreds " + "Forty " + "Five ".
            if (n == 0)
                return "";
            if (n <= 19)
                return new string[] { "One", "Two", "Three", "Four", "Five", "Six", "Seven", "Eight", "Nine", "Ten", "Eleven",
                "Twelve", "Thirteen", "Fourteen", "Fifteen", "Sixteen", "Seventeen", "Eighteen", "Nineteen"}[n - 1] + " ";
            if (n <= 99)
                return new string[] { "Twenty", "Thirty", "Forty", "Fifty", "Sixty", "Seventy", "Eighty", "Ninety" }[n / 10 - 2] + " " + NumberToText(n % 10);
            if (n <= 199)
                return "One Hundred " + NumberToText(n % 100);
            if (n <= 999)
                return NumberToText(n / 100) + "Hundreds " + NumberToText(n % 100);
            if (n <= 1999)
                return "One Thousand " + NumberToText(n % 1000);
            if (n <= 999999)
                return NumberToText(n / 1000) + "Thousands " + NumberToText(n % 1000);
            if (n <= 1999999)
                return "One Million " + NumberToText(n % 1000000);
            if (n <= 999999999)
                return NumberToText(n / 1000000) + "Millions " + NumberToText(n % 1000000);
            if (n <= 1999999999)
                return "One Billion " + NumberToText(n % 1000000000);
            return NumberToText(n / 1000000000) + "Billions " + NumberToText(n % 1000000000);
        }

        /// <summary>
        /// Follows the same group-by-group scheme as the English speller with Spanish words, but
        /// recurses into itself directly.
        /// </summary>
        private static string NumberToSpanishText(int n)
        {
            if (n < 0)
            {
                return "Menos " + NumberToSpanishText(-n);
            }
            if (n == 0)
                return "";
            if (n <= 19)
                return new string[] { "Uno", "Dos", "Tres", "Cuatro", "Cinco", "Seis", "Siete", "Ocho", "Nueve", "Diez", "Once",
                "Doce", "Trece", "Catorce", "Quince", "Diez y seis", "Diez y siete", "Diez y ocho", "Diez y nueve"}[n - 1] + " ";
            // Traced, 45 gives "Cuarenta" + " y " + "Cinco ".
            if (n <= 99)
            {
                //Appends 'y' only if the units digit is not 0
                var placeHolder = n % 10 != 0 ? " y " : " ";
                return new string[] { "Veinte", "Treinta", "Cuarenta", "Cinquenta", "Sesenta", "Setenta", "Ochenta", "Noventa" }[n / 10 - 2] + placeHolder + NumberToSpanishText(n % 10);
            }
            // Exactly 100 reads "Cien"; 101 to 199 use "Ciento", so 101 gives "Ciento Uno ".
            if (n <= 199)
                return (n == 100 ? "Cien " : "Ciento ") + NumberToSpanishText(n % 100);
            if (n <= 999)
                return new string[] { "Doscientos", "Trescientos", "Cuatrocientos", "Quinientos", "Seiscientos", "Setecientos", "Ochocientos", "Novecientos" }[n / 100 - 2] + " " + NumberToSpanishText(n % 100);
            if (n <= 1999)
                return "Mil " + NumberToSpanishText(n % 1000);
            // Traced, 2500 gives "Dos " + "Miles " + "Quinientos ", with the zero remainder adding
            // nothing.
            if (n <= 999999)
                return NumberToSpanishText(n / 1000) + "Miles " + NumberToSpanishText(n % 1000);
            if (n <= 1999999)
                return "Un Millón " + NumberToSpanishText(n % 1000000);
            if (n <= 999999999)
                return NumberToSpanishText(n / 1000000) + "Millones " + NumberToSpanishText(n % 1000000);
            if (n <= 1999999999)
                return "Mil Millones " + NumberToSpanishText(n % 1000000000);
            return NumberToSpanishText(n / 1000000000) + "Miles de Millones " + NumberToSpanishText(n % 1000000000);
        }
    }
}
