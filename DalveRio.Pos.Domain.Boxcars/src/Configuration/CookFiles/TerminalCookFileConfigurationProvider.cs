/*
 * Builds the terminal's point-of-sale configuration from cook files in one folder, which are read
 * on demand through CookerBoxcar enumerators. Most getters pair a base file (NAME.B.CFG) with a
 * language file (NAME.L.nnn.CFG) named after CurrentLanguageId. They copy the texts of the label
 * record with the matching id onto each base record. Items and modifiers also append store-level
 * records after the base ones. Nothing is cached, so every call reads its files again and sees
 * changes on disk. The only shared state is the folder path fixed in the constructor and a static
 * lock around the cmos.dat sequence counters.
 */
namespace DalveRio.Pos.Domain.Boxcars.Configuration.CookFiles
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using DalveRio.Pos.Terminal;
    using DalveRio.Pos.Terminal.Configuration;
    using DalveRio.Pos.Utilities;
    using DalveRio.TWS.ConnectManagement;

    /// <summary>
    /// Implements IPosTerminalConfigurationProvider from files under _posDbDirectoryPath. After
    /// construction, the only other source any getter touches is the ConnectManager used in
    /// GetTerminalInstanceAttributes.
    /// </summary>
    public class TerminalCookFileConfigurationProvider : IPosTerminalConfigurationProvider
    {
        /// <summary>
        /// The folder holding every cook file, cmos.dat and SMU86ITEMS.DAT. It is set once in the
        /// constructor and combined with each file name, so every read and every sequence write
        /// goes to this one folder.
        /// </summary>
        private readonly string _posDbDirectoryPath;
        /// <summary>
        /// The generic entry point for one cook file. The cooker decides the record layout, and the
        /// file name is taken relative to _posDbDirectoryPath. Cast throws InvalidCastException
        /// during enumeration if the cooker yields an object that is not a TDomain.
        /// </summary>
        public IEnumerable<TDomain> GetCookFileData<TDomain>(string fileName, CookerBoxcar<TDomain> cookerBoxcar)
            where TDomain : class, new()
        {
            // The enumerator reads the file lazily, so the file is opened only when the result is
            // enumerated. Callers that call ToList read it once, at the call.
            var data = cookerBoxcar.CookFileEnumerator(Path.Combine(_posDbDirectoryPath, fileName)).Cast<TDomain>();
            return data;
        }

        /// <summary>
        /// Label files are read through a cooker of T that holds the id and the texts, which the
        /// callers copy onto the objects of the base file.
        /// </summary>
        private IEnumerable<T> GetCookFileLanguageData<T>(string fileName, CookerBoxcar<T> cookerBoxcar)
            where T : class, new()
        {
            // This is the same lazy read as GetCookFileData. Nothing here picks the language; it
            // comes only from the nnn part of the file name that the caller builds.
            var data = cookerBoxcar.CookFileEnumerator(Path.Combine(_posDbDirectoryPath, fileName)).Cast<T>();
            return data;
        }

        /// <summary>
        /// Passing null selects the default POS_DB folder under the install path.
        /// </summary>
        public TerminalCookFileConfigurationProvider()
            : this(null)
        {
        }

        /// <summary>
        /// A null or empty folder name falls back to "POS_DB" under the registry install path. If
        /// the registry value is missing, Path.Combine receives null and throws
        /// ArgumentNullException here.
        /// </summary>
        public TerminalCookFileConfigurationProvider(string cookFileDbFolder)
        {
            // The as cast yields null both when the value is missing and when it is not a string,
            // and either case reaches Path.Combine as null.
            var iniFolder = OperatingSystemUtility.Instance.DalveRioRegistryKeyValue("DalveRioPath") as string;
            if (string.IsNullOrEmpty(cookFileDbFolder))
                cookFileDbFolder = "POS_DB";
            // For example, an install folder X with no folder argument gives X\POS_DB, while
            // passing "TEST_DB" gives X\TEST_DB.
            _posDbDirectoryPath = Path.Combine(iniFolder, cookFileDbFolder);
        }

        /// <summary>
        /// Does nothing. Every getter reads its files on each call, so there is nothing to preload
        /// and no call order to keep before using the getters.
        /// </summary>
        public void Load()
        {
        }

        /// <summary>
        /// Combines the ids passed in, the device connection settings and the language of the
        /// terminal's profit center. The language is set only when terminalId exists in TERM2.B.CFG
        /// and its profit center exists in PCTR2.B.CFG.
        /// </summary>
        public TerminalInstanceAttributes GetTerminalInstanceAttributes(int enterpriseId, int storeId, int terminalId)
        {
            // The currency divisor is fixed at 100, so a stored amount of 1250 divided by it gives
            // 12.5. The language is the primary language of the terminal's profit center.
            var terminalAttributes = new TerminalInstanceAttributes
            {
                EnterpriseId = enterpriseId,
                StoreId = storeId,
                TerminalId = terminalId,
                CurrencyDivisor = 100
            };
            // The enterprise web services are reached with the device's connection settings.
            var connect = new ConnectManager();
            terminalAttributes.ApiServer = connect.WebServer;
            terminalAttributes.UseSsl = connect.WebServerUseSsl;
            terminalAttributes.StoreCredentialUsername = connect.CredentialA;
            terminalAttributes.StoreCredenitalPassword = connect.CredentialB;
            terminalAttributes.StoreAuthCode = connect.AuthCode;
            // GetTerminalById reads no language file, so it works before CurrentLanguageId is set.
            // It returns null when no terminal has this id.
            var terminal = GetTerminalById(terminalAttributes, terminalId);
            // FirstOrDefault stops enumerating at the first match, so PCTR2.B.CFG is read only up
            // to the matching record.
            var profitCenter = GetCookFileData<ProfitCenter>("PCTR2.B.CFG", new PCTR2_B_Config_Type())
                .FirstOrDefault(p => p.ProfitCenterId == terminal?.ProfitCenterId);
            // The lifted comparison is false when profitCenter is null or its language is 0 or
            // less. In those cases CurrentLanguageId keeps the value that a new
            // TerminalInstanceAttributes starts with.
            if (profitCenter?.PrimaryLanguageId > 0)
                terminalAttributes.CurrentLanguageId = profitCenter.PrimaryLanguageId;
            return terminalAttributes;
        }

        /// <summary>
        /// The labels are materialised so that the lookup inside the loop searches a list in memory
        /// instead of reopening the label file once per choice group.
        /// </summary>
        public IEnumerable<ChoiceGroup> GetChoiceGroups(TerminalInstanceAttributes terminalAttributes)
        {
            // The language id is formatted to three digits, so language 1 reads
            // "CHGRP1.L.001.CFG". The same pattern names every label file below.
            var labels = GetCookFileLanguageData<ChoiceGroup>($"CHGRP1.L.{terminalAttributes.CurrentLanguageId:D3}.CFG",
                new CHGRP1_L_Config_Type())
                .ToList();

            // The groups are also materialised, so the loop writes its label texts onto the same
            // objects that are returned.
            var choiceGroups = GetCookFileData<ChoiceGroup>("CHGRP1.B.CFG", new CHGRP1_B_Config_Type())
                .ToList();

            foreach (var choiceGroup in choiceGroups)
            {
                // First throws InvalidOperationException if a choice group has no label with the
                // same Id, so the label file must cover every base record. If labels repeat an Id,
                // the first one wins.
                var matchedLabel = labels.First(l => l.Id == choiceGroup.Id);
                // Only the three texts are copied. Every other property keeps the value read from
                // the base file. The lookup scans the whole label list for each group.
                choiceGroup.Abbreviation1 = matchedLabel.Abbreviation1;
                choiceGroup.Abbreviation2 = matchedLabel.Abbreviation2;
                choiceGroup.Label = matchedLabel.Label;
            }

            return choiceGroups;
        }

        /// <summary>
        /// Returns the CG1.CFG records as read, with no label file and no filter.
        /// terminalAttributes is not used.
        /// </summary>
        public IEnumerable<ModifierAndChoiceGroup> GetChoiceGroupModifiers(TerminalInstanceAttributes terminalAttributes)
        {
            var modifiersAndChoiceGroups = GetCookFileData<ModifierAndChoiceGroup>("CG1.CFG", new CG1_Config_Type())
                .ToList();
            return modifiersAndChoiceGroups;
        }

        /// <summary>
        /// Names come from EMP1.L.nnn.CFG and settings from EMP2.B.CFG, so the two files are paired
        /// by Id, not by their file numbers.
        /// </summary>
        public IEnumerable<Employee> GetEmployees(TerminalInstanceAttributes terminalAttributes)
        {
            var labels = GetCookFileLanguageData<Employee>($"EMP1.L.{terminalAttributes.CurrentLanguageId:D3}.CFG",
                new EMP1_L_Config_Type())
                .ToList();

            // Materialised so the names copied in the loop stay on the returned employees.
            var settings = GetCookFileData<Employee>("EMP2.B.CFG", new EMP2_B_Config_Type())
                .ToList();

            foreach (var employee in settings)
            {
                // Every employee in the base file needs a label row, otherwise First throws and no
                // employees are returned.
                var matchedLabel = labels.First(l => l.Id == employee.Id);
                employee.FirstName = matchedLabel.FirstName;
                employee.LastName = matchedLabel.LastName;
                employee.POSName = matchedLabel.POSName;
            }
            return settings;
        }

        /// <summary>
        /// Returns base items followed by store-level items, each given the texts of its label when
        /// one exists. SearchItems and FindBySku call this method, so each of their calls reads all
        /// three item files.
        /// </summary>
        public IEnumerable<Item> GetItems(TerminalInstanceAttributes terminalAttributes)
        {
            var labels = GetCookFileLanguageData<Item>($"MI3.L.{terminalAttributes.CurrentLanguageId:D3}.CFG",
                new MI3_L_Config_Type())
                .ToList();

            // Store-level items are appended after the base items. An Id present in both files
            // appears twice in the result, and both copies get the same label.
            var settings = GetCookFileData<Item>("MI1.B.CFG", new MI1_B_Config_Type()).ToList();
            // AddRange enumerates the store-level file at once. Its records share the Item type
            // but are read with their own cooker.
            settings.AddRange(GetCookFileData<Item>("MIS1.B.CFG", new MI1_B_Config_Type_StoreLevel())); 

            foreach (var item in settings)
            {
                // Unlike the other lookups, an item without a label is kept with its base values
                // rather than causing a throw.
                var matchedLabel = labels.FirstOrDefault(l => l.Id == item.Id);
                if (matchedLabel == null)
                    continue;
                // ItemName is overwritten only here, so an unlabelled item keeps the ItemName of
                // its base record.
                item.Abbreviation1 = matchedLabel.Abbreviation1;
                item.Abbreviation2 = matchedLabel.Abbreviation2;
                item.KitchenPrinterLabel = matchedLabel.KitchenPrinterLabel;
                item.VideoLabel = matchedLabel.VideoLabel;
                item.ReceiptLabel = matchedLabel.ReceiptLabel;
                item.ItemName = matchedLabel.ItemName;

            }

            return settings;
        }

        /// <summary>
        /// Reads the binary SMU86ITEMS.DAT directly rather than through a cooker. It returns the
        /// ItemId of every record whose ProfitCenterId equals profitCenterId, in file order, and
        /// repeated records give repeated ids. terminalAttributes is not used.
        /// </summary>
        public IEnumerable<int> Get86ItemsByProfitCenter(TerminalInstanceAttributes terminalAttributes, int profitCenterId)
        {
            var result = new List<int>();
            // A missing file yields an empty list, not an error.
            var dbPath = Path.Combine(_posDbDirectoryPath, "SMU86ITEMS.DAT");
            if(!File.Exists(dbPath))
                return result;
            var data = new SMU_86_ITEM();
            // Records are fixed-size, each BinarySize bytes, and are read back to back until the
            // end of the stream. One buffer and one record object are reused for every read. Only
            // the ItemId is kept, so the reuse does not leak between results.
            var dataBuf = new byte[data.BinarySize];

            // FileShare.ReadWrite lets other processes keep the file open for writing while it is
            // read here. Length is queried again on every pass, so records appended during the
            // read are reached.
            using (FileStream fileStream = new FileStream(dbPath, FileMode.Open,
                FileAccess.Read, FileShare.ReadWrite))
            {
                while (fileStream.Position < fileStream.Length)
                {
                    // Each pass reads the next record into the shared buffer and decodes it. For
                    // example, with a BinarySize of 8, a 24-byte file gives three passes.
                    fileStream.Read(dataBuf, 0, dataBuf.Length);
                    data.Deserialize(dataBuf);
                    if(data.ProfitCenterId == profitCenterId)
                        result.Add(data.ItemId);
                }
                fileStream.Close();
            }
            return result;
        }

        /// <summary>
        /// The MC1.CFG item-to-choice-group links are returned as stored; no label file is
        /// involved.
        /// </summary>
        public IEnumerable<ItemAndChoiceGroup> GetItemChoiceGroups(TerminalInstanceAttributes terminalAttributes)
        {
            return GetCookFileData<ItemAndChoiceGroup>("MC1.CFG", new MC1_Config_Type()).ToList();
        }

        /// <summary>
        /// The MPSTART1.B.CFG records are returned without texts; terminalAttributes is not used.
        /// </summary>
        public IEnumerable<MealPeriodStart> GetMealPeriodStartTimes(TerminalInstanceAttributes terminalAttributes)
        {
            var mealPeriodStarts =
                GetCookFileData<MealPeriodStart>("MPSTART1.B.CFG", new MPSTART1_B_Config_Type()).ToList();
            return mealPeriodStarts;
        }

        /// <summary>
        /// The PSM1.CFG records are returned in file order with no filter.
        /// </summary>
        public IEnumerable<ScreenMealPeriod> GetScreenScheduleMealPeriods(TerminalInstanceAttributes terminalAttributes)
        {
            var screenMealPeriods = GetCookFileData<ScreenMealPeriod>("PSM1.CFG", new PSM1_Config_Type()).ToList();
            return screenMealPeriods;
        }

        /// <summary>
        /// Base modifiers come before store-level ones. A modifier Id present in both files appears
        /// twice, and both copies take the same label.
        /// </summary>
        public IEnumerable<Modifier> GetModifiers(TerminalInstanceAttributes terminalAttributes)
        {
            var modifierLabels = GetCookFileLanguageData<Modifier>($"MOD1.L.{terminalAttributes.CurrentLanguageId:D3}.CFG", new MOD1_L_Config_Type()).ToList();

            var modifierSettings = GetCookFileData<Modifier>("MOD1.B.CFG", new MOD1_B_Config_Type()).ToList();
            // AddRange reads the store-level file immediately, so both files are in memory before
            // any label is copied.
            modifierSettings.AddRange(GetCookFileData<Modifier>("MODS1.B.CFG", new MOD1_B_Config_Type_StoreLevel()));

            foreach (var modifier in modifierSettings)
            {
                // Modifiers from both the base and store-level files must each have a label, or
                // First throws.
                var matchedLabel = modifierLabels.First(l => l.Id == modifier.Id);
                modifier.Abbreviation1 = matchedLabel.Abbreviation1;
                modifier.Abbreviation2 = matchedLabel.Abbreviation2;
                modifier.KitchenVideoText = matchedLabel.KitchenVideoText;
                modifier.KitchentPrinterText = matchedLabel.KitchentPrinterText;
                modifier.Name = matchedLabel.Name;
            }

            return modifierSettings;
        }

        /// <summary>
        /// Uses the same PCTR2.B.CFG as GetTerminalInstanceAttributes but pairs it with
        /// PCTR3.L.nnn.CFG for the texts. The result equals the isPMI overload called with false.
        /// </summary>
        public IEnumerable<ProfitCenter> GetProfitCenters(TerminalInstanceAttributes terminalAttributes)
        {
            var labels = GetCookFileLanguageData<ProfitCenter>($"PCTR3.L.{terminalAttributes.CurrentLanguageId:D3}.CFG", new PCTR3_L_Config_Type()).ToList();

            var settings = GetCookFileData<ProfitCenter>("PCTR2.B.CFG", new PCTR2_B_Config_Type()).ToList();

            foreach (var profitCenter in settings)
            {
                // Profit centres are matched on ProfitCenterId, not Id.
                var matchedLabel = labels.First(l => l.ProfitCenterId == profitCenter.ProfitCenterId);
                // All sixteen label fields replace the base values. Every other property comes
                // from PCTR2.B.CFG.
                profitCenter.Abbreviation1 = matchedLabel.Abbreviation1;
                profitCenter.Abbreviation2 = matchedLabel.Abbreviation2;
                profitCenter.Name = matchedLabel.Name;
                profitCenter.Description = matchedLabel.Description;
                profitCenter.CheckHeaderLine1 = matchedLabel.CheckHeaderLine1;
                profitCenter.CheckHeaderLine2 = matchedLabel.CheckHeaderLine2;
                profitCenter.CheckHeaderLine3 = matchedLabel.CheckHeaderLine3;
                profitCenter.CheckHeaderLine4 = matchedLabel.CheckHeaderLine4;
                profitCenter.CheckHeaderLine5 = matchedLabel.CheckHeaderLine5;
                profitCenter.CheckFooterLine1 = matchedLabel.CheckFooterLine1;
                profitCenter.CheckFooterLine2 = matchedLabel.CheckFooterLine2;
                profitCenter.CheckFooterLine3 = matchedLabel.CheckFooterLine3;
                profitCenter.CheckFooterLine4 = matchedLabel.CheckFooterLine4;
                profitCenter.CheckFooterLine5 = matchedLabel.CheckFooterLine5;
                profitCenter.PoleDisplayOpen = matchedLabel.PoleDisplayOpen;
                profitCenter.PoleDisplayClosed = matchedLabel.PoleDisplayClosed;
            }
            return settings;
        }

        /// <summary>
        /// Returns every SRX.CFG record whose ScreenId equals screenId, in file order. An unknown
        /// screenId gives an empty sequence rather than an error.
        /// </summary>
        public IEnumerable<ScreenLayout> GetScreenLayout(int screenId, TerminalInstanceAttributes terminalAttributes)
        {
            // Nothing is materialised here, so SRX.CFG is read again each time the result is
            // enumerated.
            var screenLayouts = GetCookFileData<ScreenLayout>("SRX.CFG", new SRX_Config_Type()).Where(s => s.ScreenId == screenId);
            return screenLayouts;
        }

        /// <summary>
        /// With isPMI false, this returns the same as the overload above. In both branches a profit
        /// center without a label in the chosen file makes First throw.
        /// </summary>
        public IEnumerable<ProfitCenter> GetProfitCenters(TerminalInstanceAttributes terminalAttributes, bool isPMI)
        {
            // This initial empty value is always replaced, because both branches assign labels.
            IEnumerable<ProfitCenter> labels = Enumerable.Empty<ProfitCenter>();
            if (isPMI)
            {
                // This branch always uses language 1 ("PCTR3.L.001.CFG"), whatever the terminal's
                // current language is.
                var pmiLang = 1;
                labels = GetCookFileLanguageData<ProfitCenter>($"PCTR3.L.{pmiLang:D3}.CFG", new PCTR3_L_Config_Type()).ToList();
            }
            
            else
                labels = GetCookFileLanguageData<ProfitCenter>($"PCTR3.L.{terminalAttributes.CurrentLanguageId:D3}.CFG", new PCTR3_L_Config_Type()).ToList();

            // The base file is the same in both branches; only the label file depends on isPMI.
            var settings = GetCookFileData<ProfitCenter>("PCTR2.B.CFG", new PCTR2_B_Config_Type()).ToList();

            foreach (var profitCenter in settings)
            {
                var matchedLabel = labels.First(l => l.ProfitCenterId == profitCenter.ProfitCenterId);
                profitCenter.Abbreviation1 = matchedLabel.Abbreviation1;
                profitCenter.Abbreviation2 = matchedLabel.Abbreviation2;
                profitCenter.Name = matchedLabel.Name;
                profitCenter.Description = matchedLabel.Description;
                profitCenter.CheckHeaderLine1 = matchedLabel.CheckHeaderLine1;
                profitCenter.CheckHeaderLine2 = matchedLabel.CheckHeaderLine2;
                profitCenter.CheckHeaderLine3 = matchedLabel.CheckHeaderLine3;
                profitCenter.CheckHeaderLine4 = matchedLabel.CheckHeaderLine4;
                profitCenter.CheckHeaderLine5 = matchedLabel.CheckHeaderLine5;
                profitCenter.CheckFooterLine1 = matchedLabel.CheckFooterLine1;
                profitCenter.CheckFooterLine2 = matchedLabel.CheckFooterLine2;
                profitCenter.CheckFooterLine3 = matchedLabel.CheckFooterLine3;
                profitCenter.CheckFooterLine4 = matchedLabel.CheckFooterLine4;
                profitCenter.CheckFooterLine5 = matchedLabel.CheckFooterLine5;
                profitCenter.PoleDisplayOpen = matchedLabel.PoleDisplayOpen;
                profitCenter.PoleDisplayClosed = matchedLabel.PoleDisplayClosed;
            }
            return settings;
        }

        /// <summary>
        /// With isPMI false, this returns the same lazy sequence as the two-argument overload.
        /// </summary>
        public IEnumerable<ScreenLayout> GetScreenLayout(int screenId, TerminalInstanceAttributes terminalAttributes, bool isPMI)
        {
            IEnumerable<ScreenLayout> screenLayouts = Enumerable.Empty<ScreenLayout>();
            if (isPMI)
            {
                // When isPMI is true, screenId is ignored. Every layout whose ObjectTypeId is in
                // this list is returned, ordered by ScreenId. That result is materialised, while
                // the other branch stays lazy.
                List<int> buttonTypes = new List<int> { 1, 2, 3, 4, 8, 14, 15 };
                            // OrderBy is a stable sort, so layouts with the same ScreenId keep
                            // their order from SRX.CFG. For example, object types 1, 2 and 8 are
                            // kept and type 5 is dropped.
                            screenLayouts = GetCookFileData<ScreenLayout>("SRX.CFG", new SRX_Config_Type())
                                                              .Where(s => buttonTypes.Contains(s.ObjectTypeId)).OrderBy(s => s.ScreenId).ToList();
            }
            else
                screenLayouts = GetCookFileData<ScreenLayout>("SRX.CFG", new SRX_Config_Type()).Where(s => s.ScreenId == screenId);

            return screenLayouts;
        }

        /// <summary>
        /// Returns the filtered screens with texts from SCR1.L.nnn.CFG. A kept screen without a
        /// label makes First throw.
        /// </summary>
        public IEnumerable<Screens> GetScreens(TerminalInstanceAttributes terminalAttributes)
        {
            var screenLabels = GetCookFileLanguageData<Screens>($"SCR1.L.{terminalAttributes.CurrentLanguageId:D3}.CFG", new Scr1_L_Config_Type()).ToList();

            // Only screens with ScreenTypeId 3 and an Id of at most 9999 are kept. The label
            // lookup below therefore needs labels for those screens only.
            var settings = GetCookFileData<Screens>("SCR1.B.CFG", new SCR1_B_Config_Type()).Where(s => s.ScreenTypeId.Equals(3) && s.Id <= 9999).ToList();

            foreach (var screen in settings)
            {
                // Only the two abbreviations and the name come from the label.
                var matchedLabel = screenLabels.First(l => l.Id == screen.Id);
                screen.Abbreviation1 = matchedLabel.Abbreviation1;
                screen.Abbreviation2 = matchedLabel.Abbreviation2;
                screen.Name = matchedLabel.Name;
            }

            return settings;
        }

        /// <summary>
        /// The TTG.CFG records are returned unfiltered; terminalAttributes is not used.
        /// </summary>
        public IEnumerable<ScreenSchedule> GetScreenSchedules(TerminalInstanceAttributes terminalAttributes)
        {
            var screenSchedules = GetCookFileData<ScreenSchedule>("TTG.CFG", new TTG_Config_Type()).ToList();
            return screenSchedules;
        }

        /// <summary>
        /// When SearchText is set, the Ids filter is ignored. When both are null or empty, an empty
        /// list is returned.
        /// </summary>
        public IEnumerable<Item> SearchItems(TerminalInstanceAttributes terminalAttributes, ItemSearchFilter filter)
        {
            // filter must not be null, because SearchText is read first. A non-empty SearchText
            // always takes this branch, whatever Ids holds.
            if (!string.IsNullOrEmpty(filter.SearchText))
            {
                int id;
                // Text that parses as an integer is matched only against item Id, never against
                // names or SKUs. For example, "42" finds item 42 only.
                if (int.TryParse(filter.SearchText, out id))
                {
                    // When the Id is in both item files, FirstOrDefault returns the base copy,
                    // because GetItems puts base items first.
                    var item = this.GetItems(terminalAttributes).FirstOrDefault(i => i.Id == id);
                    return item != null ? new List<Item>(1) { item } : new List<Item>(0);
                }
                else
                {
                    var items = new List<Item>();

                    // Parameterless ToUpper uses the current culture's casing rules. Contains then
                    // does a substring match, so "BUR" finds an item named "Cheeseburger".
                    var searchText = filter.SearchText.ToUpper();
                    // An item with a null ItemName throws NullReferenceException here. Items
                    // without labels keep whatever name the base file gave them.
                    items.AddRange(this.GetItems(terminalAttributes).Where(i => i.ItemName.ToUpper().Contains(searchText)));

                    // An item found both by name and by SKU is added twice.
                    var item = FindBySku(terminalAttributes, searchText);
                    // FindBySku reads the item files a second time. A name search that matches
                    // nothing can still return one item through its SKU.
                    if(item != null)
                        items.Add(item);

                    return items;
                }
            }
            else if (filter.Ids?.Count > 0) 
            {
                // Here Ids holds at least one entry. A null Ids makes Ids?.Count null, which is
                // not greater than 0, so the final empty list is returned instead.
                var items = new List<Item>();

                // Results follow the order of GetItems, not the order of Ids. An id present in
                // both item files yields two items.
                foreach (var item in this.GetItems(terminalAttributes))
                {
                    if (filter.Ids.Contains(item.Id))
                        items.Add(item);
                }

                return items;
            }
            else return new List<Item>(0);
        }

        /// <summary>
        /// SKUs are compared without regard to case. The SK1 file is checked before SKUS, and the
        /// first match wins.
        /// </summary>
        public Item FindBySku(TerminalInstanceAttributes terminalAttributes, string sku)
        {
            // Any exception here is swallowed and SKUS.B.CFG is tried next, for example one from a
            // missing SK1.B.CFG or a record with a null Sku. A null sku therefore ends in null
            // rather than a throw.
            try
            {
                var items = GetCookFileData<ItemSkuNumber>("SK1.B.CFG", new SK1_Config_Type());
                var divSku = items.FirstOrDefault(i => i.Sku.ToUpper() == sku.ToUpper());
                // A SKU found in SK1.B.CFG returns here even if no item has its ItemId. SKUS.B.CFG
                // is then not consulted, and the result is null.
                if (divSku != null)
                    return this.GetItems(terminalAttributes).FirstOrDefault(i => i.Id == divSku.ItemId);
            }
            catch
            {
                //ignored
            }

            try
            {
                // The store-level SKU file is reached only when SK1.B.CFG had no match or its read
                // failed.
                var items = GetCookFileData<ItemSkuNumber>("SKUS.B.CFG", new SKU_Config_Type());
                var storeSku = items.FirstOrDefault(i => i.Sku.ToUpper() == sku.ToUpper());
                if (storeSku != null)
                    return this.GetItems(terminalAttributes).FirstOrDefault(i => i.Id == storeSku.ItemId);
            }
            catch
                {
                    //ignored
            }

            // Reached when neither SKU file has the SKU, or both reads failed.
            return null;
        }

        /// <summary>
        /// The pageIndex and pageSize parameters are not used, so every item is returned.
        /// </summary>
        public IEnumerable<DisplayItem> GetDisplayItems(TerminalInstanceAttributes terminalAttributes, int pageIndex = 0, int pageSize = 15)
        {
            // Reads the same three item files as GetItems, but builds new DisplayItem objects
            // instead of filling the Item records.
            var labels = GetCookFileLanguageData<Item>($"MI3.L.{terminalAttributes.CurrentLanguageId:D3}.CFG",
                new MI3_L_Config_Type())
                .ToList();

            var settings = GetCookFileData<Item>("MI1.B.CFG", new MI1_B_Config_Type()).ToList();
            settings.AddRange(GetCookFileData<Item>("MIS1.B.CFG", new MI1_B_Config_Type_StoreLevel()));

            // Each item adds exactly one DisplayItem, so the capacity is the item count.
            var displayItems = new List<DisplayItem>(settings.Count);
            foreach (var item in settings)
            {
                // Here a missing label throws, whereas GetItems skips unlabelled items.
                var matchedLabel = labels.First(l => l.Id == item.Id);
                // Flags, ids, cost and kitchen video settings come from the base record; ItemName
                // and the four texts come from the label.
                displayItems.Add(new DisplayItem
                {
                    Id = item.Id,
                    AllowPriverOverride = item.AllowPriverOverride,
                    Cost = item.Cost,
                    CoverCount = item.CoverCount,
                    IsAlcoholRestricted = item.IsAlcoholRestricted,
                    IsDiscountabled = item.IsDiscountabled,
                    IsItemNotActive = item.IsItemNotActive,
                    IsOpenNamePrompt = item.IsOpenNamePrompt,
                    IsPrintOnCheck = item.IsPrintOnCheck,
                    IsPromptForPrice = item.IsPromptForPrice,
                    IsSpecialInstruction = item.IsSpecialInstruction,
                    IsTaxIncluded = item.IsTaxIncluded,
                    IsTobaccoRestricted = item.IsTobaccoRestricted,
                    IsChallenge25 = item.IsChallenge25,
                    IsVoidable = item.IsVoidable,
                    IsWeighted = item.IsWeighted,
                    ItemGroupId = item.ItemGroupId,
                    ItemName = matchedLabel.ItemName,
                    ProductClassId = item.ProductClassId,
                    RevenueCategoryId = item.RevenueCategoryId,
                    SecurityId = item.SecurityId,
                    TareWeight = item.TareWeight,
                    TaxGroupId = item.TaxGroupId,
                    TerminalGroupId = item.TerminalGroupId,
                    VideoCategory = item.VideoCategory,
                    VideoCooktime = item.VideoCooktime,
                    VideoDepartment = item.VideoDepartment,
                    Abbreviation1 = matchedLabel.Abbreviation1,
                    Abbreviation2 = matchedLabel.Abbreviation2,
                    KitchenPrinterLabel = matchedLabel.KitchenPrinterLabel,
                    VideoLabel = matchedLabel.VideoLabel,
                    ReceiptLabel = matchedLabel.ReceiptLabel
                });
            }

            return displayItems;
        }

        /// <summary>
        /// Every special instruction in SI1.B.CFG needs a label with its Id, or First throws and
        /// nothing is returned.
        /// </summary>
        public IEnumerable<SpecialInstruction> GetSpecialInstructions(TerminalInstanceAttributes terminalAttributes)
        {
            var labels = GetCookFileLanguageData<SpecialInstruction>($"SI1.L.{terminalAttributes.CurrentLanguageId:D3}.CFG",
                new SI1_L_Config_Type())
                .ToList();

            var settings = GetCookFileData<SpecialInstruction>("SI1.B.CFG", new SI1_B_Config_Type()).ToList();

            foreach (var specialInstruction in settings)
            {
                var matchedLabel = labels.First(l => l.Id == specialInstruction.Id);
                specialInstruction.ButtonText1 = matchedLabel.ButtonText1;
                specialInstruction.ButtonText2 = matchedLabel.ButtonText2;
                specialInstruction.Name = matchedLabel.Name;
            }

            return settings;
        }

        /// <summary>
        /// The TM.CFG records are returned as read; terminalAttributes is not used.
        /// </summary>
        public IEnumerable<Table> GetTables(TerminalInstanceAttributes terminalAttributes)
        {
            var tables = GetCookFileData<Table>("TM.CFG", new TM_Config_Type()).ToList();
            return tables;
        }

        public IEnumerable<Tender> GetTenders(TerminalInstanceAttributes terminalAttributes)
        {
            // The TN2.B.CFG records are returned without any language file.
            var tenders = GetCookFileData<Tender>("TN2.B.CFG", new TN2_B_Config_Type()).ToList();
            return tenders;
        }

        /// <summary>
        /// terminalContext is not read, which is why GetTerminalById can pass null.
        /// </summary>
        public IEnumerable<PosTerminal> GetTerminals(PosContext terminalContext)
        {
            var terminals = GetCookFileData<PosTerminal>("TERM2.B.CFG", new TERM2_B_Config_Type()).ToList();
            return terminals;
        }

        /// <summary>
        /// All three modifier files are read even though at most one modifier is returned. The
        /// result is null when no labelled modifier has this Id.
        /// </summary>
        public Modifier GetModifierById(TerminalInstanceAttributes terminalAttributes, int id)
        {
            var modifierLabels = GetCookFileLanguageData<Modifier>($"MOD1.L.{terminalAttributes.CurrentLanguageId:D3}.CFG", new MOD1_L_Config_Type()).ToList();

            var modifierSettings = GetCookFileData<Modifier>("MOD1.B.CFG", new MOD1_B_Config_Type()).ToList();
            modifierSettings.AddRange(GetCookFileData<Modifier>("MODS1.B.CFG", new MOD1_B_Config_Type_StoreLevel()));
            foreach (var modifier in modifierSettings)
            {
                // Only the first modifier with the requested Id and a label is returned. A
                // matching modifier without a label is passed over, and a later duplicate may be
                // returned instead.
                if(modifier.Id != id)
                    continue;

                var matchedLabel = modifierLabels.FirstOrDefault(l => l.Id == modifier.Id);
                if(matchedLabel == null)
                    continue;

                modifier.Abbreviation1 = matchedLabel.Abbreviation1;
                modifier.Abbreviation2 = matchedLabel.Abbreviation2;
                modifier.Name = matchedLabel.Name;
                modifier.KitchenVideoText = matchedLabel.KitchenVideoText;
                modifier.KitchentPrinterText = matchedLabel.KitchentPrinterText;

                return modifier;
            }
            return null;
        }

        /// <summary>
        /// Reads the full item and label files for a single lookup. It returns null when no item
        /// has this Id, or when none of the items with it has a label.
        /// </summary>
        public Item GetItemById(TerminalInstanceAttributes terminalAttributes, int id)
        {
            var labels = GetCookFileLanguageData<Item>($"MI3.L.{terminalAttributes.CurrentLanguageId:D3}.CFG",
                new MI3_L_Config_Type())
                .ToList();

            var settings = GetCookFileData<Item>("MI1.B.CFG", new MI1_B_Config_Type()).ToList();
            settings.AddRange(GetCookFileData<Item>("MIS1.B.CFG", new MI1_B_Config_Type_StoreLevel()));

            foreach (var item in settings)
            {
            // The first item with this Id that has a label is returned. Because base items come
            // first, a base record shadows a store-level record with the same Id.
            if(item.Id != id)
                continue;

            var matchedLabel = labels.FirstOrDefault(l => l.Id == item.Id);
            if(matchedLabel == null)
                continue;

                item.Abbreviation1 = matchedLabel.Abbreviation1;
                item.Abbreviation2 = matchedLabel.Abbreviation2;
                item.KitchenPrinterLabel = matchedLabel.KitchenPrinterLabel;
                item.VideoLabel = matchedLabel.VideoLabel;
                item.ReceiptLabel = matchedLabel.ReceiptLabel;
                item.ItemName = matchedLabel.ItemName;

                return item;
        }

            return null;
        }

        /// <summary>
        /// The base file is scanned in order, so the first employee with this Id is returned. The
        /// result is null when none matches, and in that case the label file is never opened.
        /// </summary>
        public Employee GetEmployeeById(TerminalInstanceAttributes terminalAttributes, int id)
        {
            var settings = GetCookFileData<Employee>("EMP2.B.CFG", new EMP2_B_Config_Type()).ToList();
            foreach (var employee in settings)
            {
                if (employee.Id == id)
                {
                    // The label file is read only once a matching employee is found. If that
                    // employee has no label, First throws.
                    var labels = GetCookFileLanguageData<Employee>($"EMP1.L.{terminalAttributes.CurrentLanguageId:D3}.CFG",
                new EMP1_L_Config_Type())
                .ToList();
                    var matchedLabel = labels.First(l => l.Id == employee.Id);
                    employee.FirstName = matchedLabel.FirstName;
                    employee.LastName = matchedLabel.LastName;
                    employee.POSName = matchedLabel.POSName;
                    return employee;
                }
                
            }
            return null;
        }

        public bool GetTerminalOption(TerminalInstanceAttributes terminalAttributes, int optionId)
        {
            // TO.CFG is read in full on every call, so repeated option checks each reopen the
            // file.
            var options = GetCookFileData<TerminalOption>("TO.CFG", new TO_Config_Type()).ToList();
            // An option counts as enabled only when its Id appears in TO.CFG. Any other value
            // stored in the record is not checked.
            return options.Select(o => o.Id).Contains(optionId);
        }

        public bool GetTerminalOption(TerminalInstanceAttributes terminalAttributes, TerminalOptionValue option)
        {
            // The enum value is cast to its integer, so each TerminalOptionValue member must equal
            // the option Id used in the file.
            return GetTerminalOption(terminalAttributes, (int) option);
        }

        /// <summary>
        /// Meal period texts come from MLP1.L.nnn.CFG and are matched to MLP1.B.CFG by Id.
        /// </summary>
        public IEnumerable<MealPeriod> GetMealPeriods(TerminalInstanceAttributes terminalAttributes)
        {
            var labels = GetCookFileLanguageData<MealPeriod>($"MLP1.L.{terminalAttributes.CurrentLanguageId:D3}.CFG",
                new MLP1_L_Config_Type())
                .ToList();

            var settings = GetCookFileData<MealPeriod>("MLP1.B.CFG", new MLP1_B_Config_Type()).ToList();

            foreach (var mp in settings)
            {
                // Every meal period needs a label with the same Id, or First throws and nothing is
                // returned.
                var matchedLabel = labels.First(l => l.Id == mp.Id);
                mp.Abbreviation1 = matchedLabel.Abbreviation1;
                mp.Abbreviation2 = matchedLabel.Abbreviation2;
                mp.Name = matchedLabel.Name;
            }

            return settings;
        }

        /// <summary>
        /// The VR1.B.CFG records are returned without texts; terminalAttributes is not used.
        /// </summary>
        public IEnumerable<VoidReason> GetVoidReasons(TerminalInstanceAttributes terminalAttributes)
        {
            var voidReasons = GetCookFileData<VoidReason>("VR1.B.CFG", new VR1_B_Config_Type()).ToList();
            return voidReasons;
        }

        /// <summary>
        /// Reads "{cookName}.B.CFG" and copies the texts of "{cookName}.L.{language}.CFG" onto its
        /// objects; an object without a label keeps its base values.
        /// </summary>
        private List<T> GetLabelledCookFileData<T>(string cookName, TerminalInstanceAttributes terminalAttributes,
            CookerBoxcar<T> settingsCooker, CookerBoxcar<T> labelCooker, Func<T, int> id, Action<T, T> copyLabel)
            where T : class, new()
        {
            // Both files are materialised, so the lookup runs over a list in memory and the copied
            // texts stay on the returned objects.
            var labels = GetCookFileLanguageData<T>($"{cookName}.L.{terminalAttributes.CurrentLanguageId:D3}.CFG", labelCooker).ToList();
            var settings = GetCookFileData<T>($"{cookName}.B.CFG", settingsCooker).ToList();
            foreach (var setting in settings)
            {
                // The same id delegate is applied to the label and to the setting. When label ids
                // repeat, the first one wins.
                var matchedLabel = labels.FirstOrDefault(l => id(l) == id(setting));
                // copyLabel gets the setting first and the label second, so it writes onto the
                // object that is returned.
                if (matchedLabel != null)
                    copyLabel(setting, matchedLabel);
            }
            return settings;
        }

        /// <summary>
        /// Static, so every instance in the process shares one lock. It does not coordinate with
        /// other processes that open cmos.dat.
        /// </summary>
        private static readonly object SequenceLock = new object();

        /// <summary>
        /// The order and fiscal numbers are sequences kept in the terminal's cmos.dat beside the cook
        /// files, so they go on after a restart. Each call adds one and saves the file.
        /// </summary>
        private int GetNextSequenceNumber(Func<ITerminalStateProvider, int> increment)
        {
            // Load, increment and save all run under the lock, so two threads in this process
            // cannot read the same value before either one saves.
            lock (SequenceLock)
            {
                // A new provider is built and loaded on each call, so the counter always starts
                // from the value on disk.
                var cmos = new TerminalCmosStateProvider(Path.Combine(_posDbDirectoryPath, "cmos.dat"));
                cmos.Load();
                // The delegate pre-increments one counter and returns the new value. For example,
                // a stored CheckSequenceId of 41 becomes 42, and 42 is both returned and saved.
                var next = increment(cmos);
                cmos.Save();
                return next;
            }
        }

        /// <summary>
        /// Each of these five methods advances a different counter in cmos.dat; terminalAttributes
        /// is not used.
        /// </summary>
        public int GetNextOrderNumber(TerminalInstanceAttributes terminalAttributes) => GetNextSequenceNumber(s => ++s.CheckSequenceId);

        public int GetNextFiscalAccountReceivableNumber(TerminalInstanceAttributes terminalAttributes) => GetNextSequenceNumber(s => ++s.AutoARSeqIdEmpId);

        public int GetNextFiscalTaxInvoiceNumber(TerminalInstanceAttributes terminalAttributes) => GetNextSequenceNumber(s => ++s.TISeqId);

        public int GetNextFiscalOrderReceiptNumber(TerminalInstanceAttributes terminalAttributes) => GetNextSequenceNumber(s => ++s.ORSeqId);

        public int GetNextOfflineFiscalOrderSequenceNumber(TerminalInstanceAttributes terminalAttributes) => GetNextSequenceNumber(s => ++s.ORStoreSeqId);

        /// <summary>
        /// The JC.CFG job codes are returned without labels.
        /// </summary>
        public IEnumerable<JobCode> GetJobCodes(TerminalInstanceAttributes terminalAttributes)
        {
            return GetCookFileData<JobCode>("JC.CFG", new JC_Config_Type()).ToList();
        }

        /// <summary>
        /// The display items of the items that SearchItems finds, one page of them.
        /// </summary>
        public IEnumerable<DisplayItem> SearchDisplayItems(TerminalInstanceAttributes terminalAttributes, ItemSearchFilter filter, int pageIndex = 0, int pageSize = 15)
        {
            // SearchItems runs first. Only its ids are kept, in a set, for the membership test
            // below.
            var ids = new HashSet<int>(SearchItems(terminalAttributes, filter).Select(i => i.Id));
            // GetDisplayItems ignores the paging arguments, so paging is applied here after the
            // filter: pageIndex 2 with pageSize 15 skips 30 matches and takes up to 15. The call
            // still throws if any item lacks a label, even one outside the search.
            return GetDisplayItems(terminalAttributes, pageIndex, pageSize).Where(d => ids.Contains(d.Id))
                .Skip(pageIndex * pageSize).Take(pageSize).ToList();
        }

        public IEnumerable<CheckType> GetCheckTypes(TerminalInstanceAttributes terminalAttributes)
        {
            // The CT1.CFG check types are returned as read.
            return GetCookFileData<CheckType>("CT1.CFG", new CT1_Config_Type()).ToList();
        }

        public IEnumerable<CheckTypeTaxGroupTax> CheckTypeTaxGroupTaxes(TerminalInstanceAttributes terminalAttributes)
        {
            // The TAXGRP1.CFG links are returned unfiltered; callers select by check type
            // themselves.
            return GetCookFileData<CheckTypeTaxGroupTax>("TAXGRP1.CFG", new TAXGRP1_Config_Type()).ToList();
        }

        public IEnumerable<CheckTypeGratuityTax> CheckTypeGratuityTaxes(TerminalInstanceAttributes terminalAttributes)
        {
            return GetCookFileData<CheckTypeGratuityTax>("GST.CFG", new GST_Config_Type()).ToList();
        }

        public IEnumerable<CheckTypeVatRevenueCategory> GetCheckTypeVatRevenueCategories(TerminalInstanceAttributes terminalAttributes)
        {
            // The VATREV1.CFG records are returned unfiltered.
            return GetCookFileData<CheckTypeVatRevenueCategory>("VATREV1.CFG", new VATREV1_Config_Type()).ToList();
        }

        public IEnumerable<GratuityVatTax> GetCheckTypeVatGratuities(TerminalInstanceAttributes terminalAttributes)
        {
            return GetCookFileData<GratuityVatTax>("VATGRAT1.CFG", new VATGRAT1_Config_Type()).ToList();
        }

        public IEnumerable<CheckTypeGratuityRevenue> GetCheckTypeGratuityRevenues(TerminalInstanceAttributes terminalAttributes)
        {
            // The GSR.CFG records are returned unfiltered.
            return GetCookFileData<CheckTypeGratuityRevenue>("GSR.CFG", new GSR_Config_Type()).ToList();
        }

        public IEnumerable<CheckTypeGratuityRevenueCode> GetCheckTypeGratuityRevenueCodes(TerminalInstanceAttributes terminalAttributes)
        {
            return GetCookFileData<CheckTypeGratuityRevenueCode>("GSRJ1.CFG", new GSRJ1_Config_Type()).ToList();
        }

        /// <summary>
        /// MP1.CFG is read in full and filtered by ItemId. An item without prices gives an empty
        /// list.
        /// </summary>
        public IEnumerable<ItemPriceLevel> GetPricesByItemId(TerminalInstanceAttributes terminalAttributes, int id)
        {
            return GetCookFileData<ItemPriceLevel>("MP1.CFG", new MP1_Config_Type()).Where(p => p.ItemId == id).ToList();
        }

        public IEnumerable<ModifierAndPriceLevel> GetPricesByModifierId(TerminalInstanceAttributes terminalAttributes, int id)
        {
            // SPC.CFG is read in full and filtered by ModifierId. An unknown id gives an empty
            // list.
            return GetCookFileData<ModifierAndPriceLevel>("SPC.CFG", new SPC_Config_Type()).Where(p => p.ModifierId == id).ToList();
        }

        public IEnumerable<ProductClass> GetProductClasses(TerminalInstanceAttributes terminalAttributes)
        {
            // Only Name is copied from PCLS1.L.nnn.CFG. A product class without a label keeps its
            // base Name.
            return GetLabelledCookFileData("PCLS1", terminalAttributes, new PCLS1_B_Config_Type(), new PCLS1_L_Config_Type(),
                p => p.Id, (p, label) => p.Name = label.Name);
        }

        public IEnumerable<ProfitCenterGroup> GetProfitCenterGroups(TerminalInstanceAttributes terminalAttributes)
        {
            return GetCookFileData<ProfitCenterGroup>("PCG.CFG", new PCG_Config_Type()).ToList();
        }

        public IEnumerable<RevenueCategory> GetRevenueCategories(TerminalInstanceAttributes terminalAttributes)
        {
            return GetCookFileData<RevenueCategory>("RC.CFG", new RC_Config_Type()).ToList();
        }

        public IEnumerable<Gratuity> GetGratuities(TerminalInstanceAttributes terminalAttributes)
        {
            // Each call reads GSC.CFG again, including the calls made through GetTenderGratuity.
            return GetCookFileData<Gratuity>("GSC.CFG", new GSC_Config_Type()).ToList();
        }

        /// <summary>
        /// The gratuity that tenders add (TenderGratFlag), or null.
        /// </summary>
        public Gratuity GetTenderGratuity(TerminalInstanceAttributes terminalAttributes)
        {
            // The first gratuity in file order with TenderGratFlag set is returned.
            return GetGratuities(terminalAttributes).FirstOrDefault(g => g.TenderGratFlag);
        }

        public IEnumerable<GratuityCategory> GetGratuityCategories(TerminalInstanceAttributes terminalAttributes)
        {
            return GetCookFileData<GratuityCategory>("GSC1.CFG", new GSC1_Config_Type()).ToList();
        }

        public IEnumerable<Discount> GetDiscounts(TerminalInstanceAttributes terminalAttributes)
        {
            // The DISC1.CFG discounts are returned without labels; terminalAttributes is not used.
            return GetCookFileData<Discount>("DISC1.CFG", new DISC1_Config_Type()).ToList();
        }

        public IEnumerable<DiscountRule> GetDiscountRules(TerminalInstanceAttributes terminalAttributes)
        {
            return GetCookFileData<DiscountRule>("DISCRULE.CFG", new DISCRULE_Config_Type()).ToList();
        }

        public IEnumerable<DiscountRuleConstraint> GetDiscountRuleConstraints(TerminalInstanceAttributes terminalAttributes)
        {
            // The RULE.CFG constraints are returned unfiltered.
            return GetCookFileData<DiscountRuleConstraint>("RULE.CFG", new RULE_Config_Type()).ToList();
        }

        /// <summary>
        /// Packages with their texts and their entries (COMBOITEM1.CFG, by ComboId) in sequence.
        /// </summary>
        public IEnumerable<Package> GetPackages(TerminalInstanceAttributes terminalInstanceAttributes)
        {
            // Packages without a label keep their base texts, because GetLabelledCookFileData
            // skips them.
            var packages = GetLabelledCookFileData("COMBO1", terminalInstanceAttributes, new COMBO1_B_Config_Type(), new COMBO1_L_Config_Type(),
                p => p.Id, (p, label) =>
                {
                    p.Name = label.Name;
                    p.ButtonText1 = label.ButtonText1;
                    p.ButtonText2 = label.ButtonText2;
                    p.KitchenPrinterText = label.KitchenPrinterText;
                    p.KitchenVideoText = label.KitchenVideoText;
                    p.ReceiptText = label.ReceiptText;
                });
            // Entries are sorted once by Sequence. The sort is stable, so equal Sequence values
            // keep their file order. Entries whose ComboId matches no package are not attached
            // anywhere.
            var items = GetCookFileData<PackageItem>("COMBOITEM1.CFG", new COMBOITEM1_Config_Type()).OrderBy(i => i.Sequence).ToList();
            foreach (var package in packages)
                package.Items = items.Where(i => i.ComboId == package.Id).ToList();
            return packages;
        }

        /// <summary>
        /// Selection groups with their texts and their items (SELGRPITEM1.CFG) in sequence.
        /// </summary>
        public IEnumerable<SelectionGroup> GetSelectionGroups(TerminalInstanceAttributes terminalAttributes)
        {
            var selectionGroups = GetLabelledCookFileData("SELGRP1", terminalAttributes, new SELGRP1_B_Config_Type(), new SELGRP1_L_Config_Type(),
                g => g.Id, (g, label) =>
                {
                    g.Name = label.Name;
                    g.Prompt = label.Prompt;
                    g.PendingText = label.PendingText;
                    g.ReceiptText = label.ReceiptText;
                    g.KitchenPrinterText = label.KitchenPrinterText;
                    g.ControlText = label.ControlText;
                });
            // Items are sorted by Sequence before grouping, so each group's list is already in
            // sequence order. Items with an unknown SelectionGroupId are dropped.
            var items = GetCookFileData<SelectionGroupItem>("SELGRPITEM1.CFG", new SELGRPITEM1_Config_Type()).OrderBy(i => i.Sequence).ToList();
            foreach (var selectionGroup in selectionGroups)
                selectionGroup.Items = items.Where(i => i.SelectionGroupId == selectionGroup.Id).ToList();
            return selectionGroups;
        }

        public IEnumerable<TaxCategory> GetTaxCategories(TerminalInstanceAttributes terminalAttributes)
        {
            // The TXC.CFG tax categories are returned as read.
            return GetCookFileData<TaxCategory>("TXC.CFG", new TXC_Config_Type()).ToList();
        }

        public IEnumerable<Tax> Taxes(TerminalInstanceAttributes terminalAttributes)
        {
            return GetCookFileData<Tax>("TX1.CFG", new TX1_Config_Type()).ToList();
        }

        public PosTerminal GetTerminalById(TerminalInstanceAttributes terminalAttributes, int terminalId)
        {
            // GetTerminals ignores its argument, so null is passed. The result is null for an
            // unknown id and the first match when ids repeat.
            return GetTerminals(null).FirstOrDefault(t => t.Id == terminalId);
        }

        public TerminalContext GetTerminalContext(TerminalInstanceAttributes terminalAttributes)
        {
            // FirstOrDefault stops at the first record for this terminal, so later records with
            // the same TerminalId are never read. The result is null when none exists.
            return GetCookFileData<TerminalContext>("EST.CFG", new EST_Config_Type()).FirstOrDefault(c => c.TerminalId == terminalAttributes.TerminalId);
        }

        public IEnumerable<Transition> GetTransitions(TerminalInstanceAttributes terminalAttributes)
        {
            // The TERN.CFG transitions are returned unfiltered.
            return GetCookFileData<Transition>("TERN.CFG", new TERN_Config_Type()).ToList();
        }

        public IEnumerable<KitchenDepartment> GetKitchenDepartments(TerminalInstanceAttributes terminalAttributes)
        {
            // The KVDEPT.CFG kitchen departments are returned as read; terminalAttributes is not
            // used.
            return GetCookFileData<KitchenDepartment>("KVDEPT.CFG", new KVDEPT_Config_Type()).ToList();
        }
    }
}
