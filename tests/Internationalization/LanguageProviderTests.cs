/*
 * Checks text lookup in the generic international text provider and in a provider loaded from the
 * text assembly. Lookups fall back from a culture to Spanish or to en-US, and a missing key yields
 * a message string rather than an exception.
 */
using System.IO;
using DalveRio.Internationalization;
using Xunit;

namespace DalveRio.Tests.Internationalization
{
    public class LanguageProviderTests
    {
        [Fact]
        public void TextFallsBackToParentCultureAndEnUs()
        {
            var intl = GenericIntlTextProvider.Instance;
            // es-MX resolves to the Spanish text, while de-DE and a name that is not a culture
            // both end at en-US.
            Assert.Equal("Aceptar", intl.GetText("es-MX", "Ok"));
            Assert.Equal("OK", intl.GetText("de-DE", "Ok"));
            Assert.Equal("OK", intl.GetText("not a culture", "Ok"));
            // %10 takes the tenth argument, not %1 followed by a 0, so the result is "a of j".
            Assert.Equal("a of j", intl.FormatInternationalString("%1 of %10", "a", "b", "c", "d", "e", "f", "g", "h", "i", "j"));
        }

        [Fact]
        public void MissingKeyIsReportedNotThrown()
        {
            Assert.Equal("could not find string for key: Nope", GenericIntlTextProvider.Instance.GetText("es-ES", "Nope"));
        }

        [Fact]
        public void ProviderUsesItsPrimaryLanguage()
        {
            string dll = Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "DalveRio.Internationalization.GenericInternationalText.dll");
            using (var provider = new AssemblyLanguageProvider(dll, "DalveRio.Internationalization.IntlText", "es-AR", false))
            {
                // PrefixText is put in front of the text the provider returns.
                provider.PrefixText = "*";
                Assert.Equal("*Aceptar", provider.GetText("Ok"));
            }
        }
    }
}
