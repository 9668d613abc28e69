/*
 * Looks up localized text by key in the resource sets of a satellite-resource assembly, fills
 * %1-style placeholders, and wraps each result in an optional prefix and suffix.
 * AssemblyLanguageProvider owns a ResourceManager and caches one ResourceSet for each culture
 * along a parent chain. LanguageProvider holds one static AssemblyLanguageProvider, which an Init
 * overload must create before its GetText methods can be called. GenericIntlTextProvider is a
 * singleton facade over LanguageProvider that runs the default Init on first use and returns the
 * key itself when a lookup fails. Lookups fall back from a culture to its parents, and a failed
 * lookup in any language other than en-us is retried in en-us.
 */
using System;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Globalization;
using System.Resources;
using System.Collections;

namespace DalveRio.Internationalization
{
    /// <summary>
    /// Keeps the ResourceManager, the primary language and two caches: _loadedCultures maps a
    /// culture name to its CultureInfo, and _loadedResources maps that CultureInfo to its open
    /// ResourceSet. LoadCultureResources fills both together, and ClearLanguages empties both
    /// together.
    /// </summary>
    public class AssemblyLanguageProvider : IDisposable
    {
        protected System.Resources.ResourceManager _manager;
        /// <summary>
        /// Language used by the overloads that take no lang argument; a constructor sets it once.
        /// </summary>
        protected string _primaryLanguageString;
        /// <summary>
        /// _prefix and _suffix go around every text that GetText returns; null adds nothing,
        /// because String.Format writes a null argument as empty.
        /// </summary>
        protected string _prefix;
        protected string _suffix;

        public string PrefixText
        {
            get { return _prefix; }
            set { _prefix = value; }
        }

        public string SuffixText
        {
            get { return this._suffix; }
            set { _suffix = value; }
        }

        protected Hashtable _loadedCultures = new Hashtable();
        protected Hashtable _loadedResources = new Hashtable();

        /// <summary>
        /// With isInGAC the name is resolved as an assembly name through Assembly.Load; otherwise
        /// it is a file path for Assembly.LoadFrom. The primary language and its parents are loaded
        /// at once, so an unloadable assembly or an unaccepted culture name throws here.
        /// </summary>
        public AssemblyLanguageProvider(string assemblyName, string resourceBaseName, string lang, bool isInGAC)
        {
            Assembly assembly = null;

            if (isInGAC)
            {
                assembly = Assembly.Load(assemblyName);
            }
            else
            {
                assembly = Assembly.LoadFrom(assemblyName);
            }

            // Any language starting with zh, in any letter case, becomes zh-CHS before it is
            // stored, for example zh-TW. Only this constructor does this; the other one takes the
            // thread's UI culture name unchanged.
            if (lang.ToLower().StartsWith("zh"))
            {
                lang = "zh-CHS";
            }

            _primaryLanguageString = lang;

            _manager = new System.Resources.ResourceManager(resourceBaseName, assembly);

            LoadLanguage(_primaryLanguageString);
        }

        public AssemblyLanguageProvider(string assemblyName, string resourceBaseName, bool isInGAC)
        {
            Assembly assembly = null;

            if (isInGAC)
            {
                assembly = Assembly.Load(assemblyName);
            }
            else
            {
                assembly = Assembly.LoadFrom(assemblyName);
            }

            // Reads the calling thread's UI culture once, at construction; later changes to
            // CurrentUICulture do not change the primary language.
            _primaryLanguageString = Thread.CurrentThread.CurrentUICulture.Name;

            _manager = new ResourceManager(resourceBaseName, assembly);

            LoadLanguage(_primaryLanguageString);
        }

        public string GetText(string key, params object[] values)
        {
            return GetText(_primaryLanguageString, key, values);
        }

        public string GetText(int key, params object[] values)
        {
            return GetText(_primaryLanguageString, key.ToString(), values);
        }

        /// <summary>
        /// Normalizes lang through CultureInfo and loads that culture and its parents if its name
        /// is not cached. It then resolves the key with parent fallback, fills %n markers only when
        /// values are given, and adds the prefix and suffix.
        /// </summary>
        public string GetText(string lang, string key, params object[] values)
        {
            try
            {
                CultureInfo culture = new CultureInfo(lang);


                // Only a culture that had a ResourceSet of its own is recorded, so for a culture
                // without one this load runs again on every call.
                if (!_loadedCultures.ContainsKey(culture.Name))
                {
                    LoadLanguage(culture.Name);
                }
                string inTxt = GetResourceString(culture, key);


                if (values != null && values.Length > 0)
                {
                    inTxt = this.FormatInternationalString(inTxt, values);
                }

                return String.Format("{0}{1}{2}", _prefix, inTxt, _suffix);
            }
            catch
            {
                // Any failure from culture creation, lookup or formatting is retried once as
                // en-us. If en-us itself fails, the exception is rethrown, which also stops the
                // recursion. The comparison ignores case, so "EN-US" counts as en-us too.
                if (string.Equals(lang, "en-us", StringComparison.OrdinalIgnoreCase))
                {
                    throw;
                }
                return GetText("en-us", key, values);
            }
        }

        public string GetText(string lang, int key, params object[] values)
        {
            return GetText(lang, key.ToString(), values);
        }

        /// <summary>
        /// Maps each key to its primary-language text with no placeholder values. A repeated key
        /// makes Hashtable.Add throw ArgumentException, and an empty array gives an empty table.
        /// Int keys are stored boxed, so they must be looked up by int, not by their string form.
        /// </summary>
        public Hashtable GetText(int[] keys)
        {
            Hashtable texts = new Hashtable(keys.Length);

            for (int i = 0; i < keys.Length; i++)
            {
                texts.Add(keys[i], this.GetText(keys[i]));
            }

            return texts;
        }

        public Hashtable GetText(string[] keys)
        {
            Hashtable texts = new Hashtable(keys.Length);

            for (int i = 0; i < keys.Length; i++)
            {
                texts.Add(keys[i], this.GetText(keys[i]));
            }

            return texts;
        }

        /// <summary>
        /// Works like the primary-language batch, but each key goes through the lang overload, so
        /// the en-us retry applies separately to each key.
        /// </summary>
        public Hashtable GetText(string lang, int[] keys)
        {
            Hashtable texts = new Hashtable(keys.Length);

            for (int i = 0; i < keys.Length; i++)
            {
                texts.Add(keys[i], this.GetText(lang, keys[i]));
            }

            return texts;
        }

        public Hashtable GetText(string lang, string[] keys)
        {
            Hashtable texts = new Hashtable(keys.Length);

            for (int i = 0; i < keys.Length; i++)
            {
                texts.Add(keys[i], this.GetText(lang, keys[i]));
            }

            return texts;
        }


        /// <summary>
        /// Replaces %1 through %N with values[0] through values[N-1], going from the highest index
        /// down so that a longer marker is replaced before a shorter one that is its prefix. For
        /// example, with ten values %10 becomes values[9] first; going upward instead, %1 would
        /// turn %10 into values[0] followed by 0. Markers above N stay as they are.
        /// </summary>
        public string FormatInternationalString(string inStr, params object[] values)
        {
            for (int i = values.Length - 1; i >= 0; i--)
            {
                inStr = inStr.Replace("%" + (i + 1), values[i].ToString());
            }

            return inStr;
        }


        /// <summary>
        /// Closes every cached set, but the provider can still be used: the next GetText finds the
        /// culture missing from _loadedCultures and loads it again.
        /// </summary>
        public virtual void ReleaseAllResources()
        {
            this.ClearLanguages();
        }

        /// <summary>
        /// Walks up the parent chain until a loaded set has the key. The two-character sequences
        /// backslash-n, backslash-t and backslash-r in the stored text become a real newline, tab
        /// and carriage return. For example, a key missing from de-AT and de but present in the
        /// invariant set returns the invariant text.
        /// </summary>
        protected virtual string GetResourceString(System.Globalization.CultureInfo culture, string key)
        {
            if (this._loadedResources.ContainsKey(culture))
            {
                string str = ((ResourceSet)(this._loadedResources[culture])).GetString(key);
                if (str != null)
                {
                    str = str.Replace("\\n", "\n");
                    str = str.Replace("\\t", "\t");
                    str = str.Replace("\\r", "\r");
                    return str;
                }
                else if (culture.Parent.Name != culture.Name)
                {
                    return this.GetResourceString(culture.Parent, key);
                }
                else
                {
                    return "could not find string for key: " + key;
                }
            }
            else if (culture.Parent.Name != culture.Name)
            {
                return this.GetResourceString(culture.Parent, key);
            }
            else
            {
                // Reached only when no culture on the chain, the invariant one included, has a
                // loaded set. GetText catches this and retries in en-us.
                throw (new Exception("could not find language in loaded list"));
            }
        }

        /// <summary>
        /// Throws for a name that CultureInfo rejects; the constructors let that exception through,
        /// and GetText catches it.
        /// </summary>
        protected virtual void LoadLanguage(string lang)
        {
            this.LoadCultureResources(new System.Globalization.CultureInfo(lang));
        }

        /// <summary>
        /// Both caches are emptied together, so no culture is listed without its set. The
        /// ResourceManager also drops its own cached sets, so a later load reads them again from
        /// the assembly.
        /// </summary>
        protected virtual void ClearLanguages()
        {
            System.Collections.IDictionaryEnumerator dEn = this._loadedResources.GetEnumerator();
            while (dEn.MoveNext())
            {
                ((ResourceSet)(dEn.Value)).Close();
                ((ResourceSet)(dEn.Value)).Dispose();
            }
            this._loadedCultures.Clear();
            this._loadedResources.Clear();
            this._manager.ReleaseAllResources();

        }

        /// <summary>
        /// Asks only for this culture's own set (tryParents is false, so the manager does no
        /// fallback of its own). It then recurses to the parent whether or not a set was found, so
        /// the chain up to the invariant culture gets cached. For example, de-AT caches the sets
        /// for de-AT, de and invariant that exist. The name check keeps a reload from adding a
        /// culture twice, which would make Hashtable.Add throw.
        /// </summary>
        protected virtual void LoadCultureResources(System.Globalization.CultureInfo culture)
        {
            System.Resources.ResourceSet rs = this._manager.GetResourceSet(culture, true, false);
            if (rs != null)
            {
                if (!this._loadedCultures.ContainsKey(culture.Name))
                {
                    this._loadedCultures.Add(culture.Name, culture);
                    this._loadedResources.Add(culture, rs);
                }

                if (culture.Parent.Name != culture.Name)
                {
                    this.LoadCultureResources(culture.Parent);
                }
            }
            else
            {
                if (culture.Parent.Name != culture.Name)
                {
                    this.LoadCultureResources(culture.Parent);
                }
            }
        }

        /// <summary>
        /// Releases the sets the same way ReleaseAllResources does; later lookups would reload them
        /// on demand.
        /// </summary>
        public virtual void Dispose()
        {
            this.ClearLanguages();
            GC.SuppressFinalize(this);
        }
    }

    /// <summary>
    /// Exposes LanguageProvider through IGenericIntlTextProvider without letting lookup errors
    /// escape: each GetText returns the key as text on any exception, including when
    /// LanguageProvider was never initialized.
    /// </summary>
    public class GenericIntlTextProvider : IGenericIntlTextProvider
    {
        static readonly GenericIntlTextProvider Singleton = new GenericIntlTextProvider();
        /// <summary>
        /// Runs once, after the Singleton field initializer. It calls the default Init(false)
        /// unless LanguageProvider is already initialized. A failure is swallowed and leaves
        /// LanguageProvider uninitialized, so the methods below return keys.
        /// </summary>
        static GenericIntlTextProvider()
        {
            try
            {
                if (!LanguageProvider.Initialized)
                {
                    LanguageProvider.Init(false);
                }
            }
            catch { }
        }

        public static GenericIntlTextProvider Instance
        {
            get
            {
                return Singleton;
            }
        }

        #region IGenericIntlTextProvider Members

        public string GetText(string key, params object[] values)
        {
            try
            {
                return LanguageProvider.GetText(key, values);
            }
            catch { return key; }
        }

        public string GetText(int key, params object[] values)
        {
            try
            {
                return LanguageProvider.GetText(key, values);
            }
            catch { return key.ToString(); }
        }

        public string GetText(string lang, string key, params object[] values)
        {
            try
            {
                return LanguageProvider.GetText(lang, key, values);
            }
            catch { return key; }
        }

        public string GetText(string lang, int key, params object[] values)
        {
            try
            {
                return LanguageProvider.GetText(lang, key, values);
            }
            catch { return key.ToString(); }
        }

        /// <summary>
        /// Before Init, LanguageProvider.FormatInternationalString ends in an exception, and this
        /// catch then uses String.Format, which fills {0}-style markers rather than %1.
        /// </summary>
        public string FormatInternationalString(string stringToFormat, params object[] values)
        {
            try
            {
                return LanguageProvider.FormatInternationalString(stringToFormat, values);
            }
            catch
            {
                return String.Format(stringToFormat, values);
            }
        }
        #endregion
    }

    /// <summary>
    /// Holds one AssemblyLanguageProvider for the whole process. Every GetText overload and the
    /// PrefixText and SuffixText properties throw InvalidOperationException until an Init overload
    /// has run.
    /// </summary>
    public class LanguageProvider
    {
        /// <summary>
        /// File name of the resource assembly that Init(bool) loads from the directory holding this
        /// library's own assembly.
        /// </summary>
        private const string InternationalTextResourceDllName = "DalveRio.Internationalization.GenericInternationalText.dll";
        private const string LanguageAssemblyBaseName = "DalveRio.Internationalization.IntlText";

        private static AssemblyLanguageProvider _provider;

        /// <summary>
        /// Set to true only after a provider has been constructed; nothing resets it.
        /// </summary>
        private static bool _initialized = false;
        public static bool Initialized
        {
            get
            {
                return _initialized;
            }
        }

        public static string PrefixText
        {
            get
            {
                if (_provider == null)
                    throw new InvalidOperationException("Type not initialized.  A call must be made to static initializer 'LanguageProvider.Init' prior to accessing 'PrefixText' property.");
                
                return _provider.PrefixText; 
            }
            set
            {
                if (_provider == null)
                    throw new InvalidOperationException("Type not initialized.  A call must be made to static initializer 'LanguageProvider.Init' prior to accessing 'PrefixText' property.");

                _provider.PrefixText = value;
            }
        }

        public static string SuffixText
        {
            get
            {
                if(_provider == null)
                    throw new InvalidOperationException("Type not initialized.  A call must be made to static initializer 'LanguageProvider.Init' prior to accessing 'SuffixText' property.");
                return _provider.SuffixText; 
            }
            set
            {
                if (_provider == null)
                    throw new InvalidOperationException("Type not initialized.  A call must be made to static initializer 'LanguageProvider.Init' prior to accessing 'SuffixText' property.");
                _provider.SuffixText = value;
            }
        }

        /// <summary>
        /// Loads the resource DLL that sits next to this assembly, using the thread's UI culture.
        /// When already initialized it returns early, but with isDebug it first sets the existing
        /// provider's prefix to '*'. The check at the end does the same after a fresh load, so in
        /// debug mode every returned text starts with '*'.
        /// </summary>
        public static void Init(bool isDebug)
        {
            if (isDebug && _provider != null)
            {
                PrefixText = "*";
            }

            if (
                Initialized
                )
            {
                return;
            }
            // CodeBase is a file URI, and UriBuilder.Path keeps percent escapes, so the path is
            // unescaped (for example %20 back to a space) before its directory is taken.
            UriBuilder uri = new UriBuilder(Assembly.GetExecutingAssembly().CodeBase);
            string currentPath = Uri.UnescapeDataString(uri.Path);

            Init(Path.Combine(Path.GetDirectoryName(currentPath), InternationalTextResourceDllName), LanguageAssemblyBaseName, false);

            if (isDebug)
            {
                PrefixText = "*";
            }
        }

        /// <summary>
        /// Replaces any existing provider by disposing and clearing the old one first, so if the
        /// new constructor throws, _provider stays null.
        /// </summary>
        public static void Init(string assemblyName, string resourceBaseName, string lang, bool isInGAC)
        {
            if (_provider != null)
            {
                _provider.Dispose();
                _provider = null;
            }

            _provider = new AssemblyLanguageProvider(assemblyName, resourceBaseName, lang, isInGAC);
            _initialized = true;
        }

        public static void Init(string assemblyName, string resourceBaseName, bool isInGAC)
        {
            if (_provider != null)
            {
                _provider.Dispose();
                _provider = null;
            }
            _provider = new AssemblyLanguageProvider(assemblyName, resourceBaseName, isInGAC);
            _initialized = true;
        }

        public static string GetText(string key, params object[] values)
        {
            if (_provider == null)
                throw new InvalidOperationException("Type not initialized.  A call must be made to static initializer 'LanguageProvider.Init' prior to calling the static method 'LanguageProvider.GetText'.");

            return _provider.GetText(key, values); 
        }
        
        public static string GetText(int key, params object[] values)
        {
            if (_provider == null)
                throw new InvalidOperationException("Type not initialized.  A call must be made to static initializer 'LanguageProvider.Init' prior to calling the static method 'LanguageProvider.GetText'.");
            return _provider.GetText(key, values);
        }

        public static string GetText(string lang, string key, params object[] values)
        {
            if (_provider == null)
                throw new InvalidOperationException("Type not initialized.  A call must be made to static initializer 'LanguageProvider.Init' prior to calling the static method 'LanguageProvider.GetText'.");
            return _provider.GetText(lang, key, values);
        }

        public static string GetText(string lang, int key, params object[] values)
        {
            if (_provider == null)
                throw new InvalidOperationException("Type not initialized.  A call must be made to static initializer 'LanguageProvider.Init' prior to calling the static method 'LanguageProvider.GetText'.");
            return _provider.GetText(lang, key, values);
        }

        public static Hashtable GetText(int[] keys)
        {
            if (_provider == null)
                throw new InvalidOperationException("Type not initialized.  A call must be made to static initializer 'LanguageProvider.Init' prior to calling the static method 'LanguageProvider.GetText'.");
            return _provider.GetText(keys);
        }

        public static Hashtable GetText(string[] keys)
        {
            if (_provider == null)
                throw new InvalidOperationException("Type not initialized.  A call must be made to static initializer 'LanguageProvider.Init' prior to calling the static method 'LanguageProvider.GetText'.");
            return _provider.GetText(keys);
        }

        public static Hashtable GetText(string lang, int[] keys)
        {
            if (_provider == null)
                throw new InvalidOperationException("Type not initialized.  A call must be made to static initializer 'LanguageProvider.Init' prior to calling the static method 'LanguageProvider.GetText'.");
            return _provider.GetText(lang, keys);
        }

        public static Hashtable GetText(string lang, string[] keys)
        {
            if (_provider == null)
                throw new InvalidOperationException("Type not initialized.  A call must be made to static initializer 'LanguageProvider.Init' prior to calling the static method 'LanguageProvider.GetText'.");
            return _provider.GetText(lang, keys);
        }

        /// <summary>
        /// Unlike the GetText overloads, this has no initialization check, so before Init it throws
        /// NullReferenceException.
        /// </summary>
        public static string FormatInternationalString(string inStr, params object[] values)
        {
            return _provider.FormatInternationalString(inStr, values);
        }
        
        /// <summary>
        /// Does nothing when no provider exists; otherwise the cached sets are closed and reloaded
        /// on the next lookup.
        /// </summary>
        public static void ReleaseAllResources()
        {
            if (_provider != null)
                _provider.ReleaseAllResources();
        }

    }

    /// <summary>
    /// Lookup contract implemented by GenericIntlTextProvider. lang is a culture name that
    /// CultureInfo accepts, and values fill %1, %2 and so on, in order.
    /// </summary>
    public interface IGenericIntlTextProvider
    {
        string GetText(string key, params object[] values);
        string GetText(int key, params object[] values);
        string GetText(string lang, string key, params object[] values);
        string GetText(string lang, int key, params object[] values);
        string FormatInternationalString(string stringToFormat, params object[] values);
    }
}
