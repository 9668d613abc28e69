/*
 * Writes one adapter's configuration into a new temporary folder, then reads the resulting INI
 * file back with IniFileParser. It checks that the adapter's fields and its extra settings all
 * land in the adapter configuration section.
 */
using System;
using System.Collections.Generic;
using System.IO;
using DalveRio.Pos.Terminal;
using DalveRio.Pos.Utilities.Configuration;
using Xunit;

namespace DalveRio.Tests.Terminal
{
    public class AdapterConfigurationTests
    {
        [Fact]
        public void AdapterSettingsAreWrittenToTheirIniFileAndReadBack()
        {
            var folder = Path.Combine(Path.GetTempPath(), "adapter-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            var adapter = new AdapterConfiguration
            {
                Id = 4,
                Category = AdapterCategory.CreditCard,
                Assembly = "Card.Adapter.dll",
                MetadataId = 9,
                Settings = new List<AdapterConfigurationSetting> { new AdapterConfigurationSetting { Name = "Host", Value = "127.0.0.1" } },
            };

            // The file name is built from Category and Id, so CreditCard with Id 4 becomes
            // CreditCardAdapter4.ini, the name loaded below.
            adapter.WriteToFile(folder);

            var ini = new IniFileParser();
            ini.Load(Path.Combine(folder, "CreditCardAdapter4.ini"));
            // Assembly, Category and MetadataId are stored as text, so the 9 reads back as the
            // string "9".
            Assert.Equal("Card.Adapter.dll", ini.GetValue(AdapterConfiguration.AdapterConfigurationSection, "Assembly"));
            Assert.Equal("CreditCard", ini.GetValue(AdapterConfiguration.AdapterConfigurationSection, "Category"));
            Assert.Equal("9", ini.GetValue(AdapterConfiguration.AdapterConfigurationSection, "MetadataId"));
            // Entries in Settings are written as keys of the same section, so Host reads back just
            // like the built-in fields.
            Assert.Equal("127.0.0.1", ini.GetValue(AdapterConfiguration.AdapterConfigurationSection, "Host"));
            Directory.Delete(folder, true);
        }
    }
}
