/*
 * Holds the configuration of one POS adapter and writes it to an INI file. WriteToFile puts the
 * Assembly, Category and MetadataId keys into one section, followed by one key per setting. It
 * then saves the file under a name that IniFileName builds from Category and Id. Settings must be
 * non-null before WriteToFile is called. A category without a case in IniFileName throws when the
 * file is saved, so nothing gets written.
 */
using System;
using System.Collections.Generic;
using System.IO;
using DalveRio.Pos.Utilities.Configuration;

namespace DalveRio.Pos.Terminal
{
    public class AdapterConfiguration
    {
        /// <summary>
        /// Every key, fixed or per setting, is written into this single section.
        /// </summary>
        public const string AdapterConfigurationSection = "AdapterConfiguration";

        public int Id { get; set; }

        public string Name { get; set; }

        public string Description { get; set; }

        public int EnterpriseId { get; set; }

        public string Assembly { get; set; }

        public AdapterCategory Category { get; set; }

        public int MetadataId { get; set; }

        public List<AdapterConfigurationSetting> Settings { get; set; }

        /// <summary>
        /// The prefix comes from Category and the suffix from Id; for example, Loyalty with Id 7
        /// gives "LoyaltyAdapter7.ini". KitchenVideo and GuestInfo omit the word "Adapter", so they
        /// give "KitchenVideo7.ini" and "GuestInfo7.ini".
        /// </summary>
        public string IniFileName
        {
            get
                {
                switch (Category)
                    {
                    case AdapterCategory.Loyalty:
                        return string.Format("LoyaltyAdapter{0}.ini", Id);
                    case AdapterCategory.CreditCard:
                        return string.Format("CreditCardAdapter{0}.ini", Id);
                    case AdapterCategory.GiftCard:
                        return string.Format("GiftCardAdapter{0}.ini", Id);
                    case AdapterCategory.Pms:
                        return string.Format("PmsAdapter{0}.ini", Id);
                    case AdapterCategory.TableManagement:
                        return string.Format("TableManagementAdapter{0}.ini", Id);
                    case AdapterCategory.Fiscal:
                        return string.Format("FiscalAdapter{0}.ini", Id);
                    case AdapterCategory.CampusCard:
                        return string.Format("CampusCardAdapter{0}.ini", Id);
                    case AdapterCategory.KitchenVideo:
                        return string.Format("KitchenVideo{0}.ini", Id);
                    case AdapterCategory.GuestInfo:
                        return string.Format("GuestInfo{0}.ini", Id);
                    default:
                        // Reached for any category value without a case above. Because WriteToFile
                        // reads this property only when it calls Save, the exception is thrown
                        // after the values are queued and before anything is saved.
                        throw new ArgumentOutOfRangeException();
                    }
                }
        }

        public void WriteToFile(string folder)
        {
            var file = new IniFileParser();
            file.WriteValue(AdapterConfigurationSection, "Assembly", Assembly);
            file.WriteValue(AdapterConfigurationSection, "Category", Category.ToString());
            file.WriteValue(AdapterConfigurationSection, "MetadataId", MetadataId.ToString());

            // A null Settings throws here. An empty list gives a file with only the three fixed
            // keys.
            foreach (var setting in Settings)
                {
                file.WriteValue(AdapterConfigurationSection, setting.Name, setting.Value);
                }

            // The folder must exist; the file name comes from IniFileName.
            file.Save(Path.Combine(folder, IniFileName));
        }
    }
}
