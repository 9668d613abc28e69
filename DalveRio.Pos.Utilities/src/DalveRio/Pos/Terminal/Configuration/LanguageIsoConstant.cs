/*
 * Holds lowercase language-region culture tags for the supported languages as string constants,
 * plus one integer code kept beside them.
 */
using System.CodeDom.Compiler;


namespace DalveRio.Pos.Terminal.Configuration
{
    /// <summary>
    /// Language iso constant
    /// </summary>
    public static class LanguageIsoConstant
    {
        public const string English = "en-us";
        public const string Spanish = "es-es";
        public const string Korean = "ko-kr";
        public const string Polish = "pl-pl";
        public const string Thai = "th-th";
        public const string French = "fr-fr";
        public const string ChineseSimplified = "zh-cn";
        /// <summary>
        /// Chinese uses the Hong Kong region tag, while ChineseSimplified uses the mainland China
        /// tag.
        /// </summary>
        public const string Chinese = "zh-hk";
        public const string Finish = "fi-fi";
        public const string Portuguese = "pt-pt";
        public const string Japanese = "ja-jp";
        public const string Russian = "ru-ru";
        public const string German = "de-de";

        /// <summary>
        /// This is an integer, not a culture tag, and nothing in this class links it to the French
        /// string above.
        /// </summary>
        public const int FrenchIsoCode = 18002;
    }
}
