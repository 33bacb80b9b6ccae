/*
 * The wizard's translation entry point. _() looks a text up in the catalog of the current language
 * (gettext .mo files under locale/<lang>/LC_MESSAGES/ beside the program, read by GetText.NET's
 * Catalog) and fills in its arguments; _m() only marks a text for the catalog and returns it
 * untouched. Changing the language raises LocaleChanged.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace GetText
{
    public static class L
    {
        /// <summary>The catalog's file name, without ".mo".</summary>
        public const string Domain = "wizard";

        private static Catalog _catalog;
        private static string _currentLanguage = "en-US";

        /// <summary>Starts in the language of the system's culture.</summary>
        static L()
        {
            try
            {
                SetLanguage(CultureInfo.CurrentUICulture);
            }
            catch (Exception)
            {
                _catalog = null;
            }
        }

        public static Events.Event LocaleChanged { get; set; } = new Events.Event();

        /// <summary>The current language in the "en-US" form.</summary>
        public static string CurrentLanguage
        {
            get { return _currentLanguage; }
        }

        public static string LocaleFolder
        {
            get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "locale"); }
        }

        public static string _(string text, params object[] args)
        {
            Catalog catalog = _catalog;
            string translated = catalog == null || string.IsNullOrEmpty(text) ? text : catalog.GetString(text);
            return args == null || args.Length == 0 ? translated : string.Format(translated, args);
        }

        public static string _m(string text)
        {
            return text;
        }

        /// <summary>Switches to the culture's catalog (none for English or a language without one)
        /// and raises LocaleChanged when the language changed.</summary>
        public static void SetLanguage(CultureInfo culture)
        {
            string name = culture.Name;
            if (string.IsNullOrEmpty(name))
                name = "en-US";
            Catalog catalog = null;
            string file = CatalogFile(culture);
            if (file != null)
            {
                using (FileStream stream = File.OpenRead(file))
                    catalog = new Catalog(stream, culture);
            }
            bool changed = name != _currentLanguage;
            _catalog = catalog;
            _currentLanguage = name;
            if (changed)
                LocaleChanged.Raise(null, EventArgs.Empty);
        }

        /// <summary>English and every culture that has a catalog under LocaleFolder.</summary>
        public static List<CultureInfo> AvailableLanguages()
        {
            List<CultureInfo> languages = new List<CultureInfo> { new CultureInfo("en-US") };
            if (Directory.Exists(LocaleFolder))
            {
                foreach (string dir in Directory.GetDirectories(LocaleFolder).OrderBy(d => d))
                {
                    if (!File.Exists(Path.Combine(dir, "LC_MESSAGES", Domain + ".mo")))
                        continue;
                    try
                    {
                        languages.Add(CultureInfo.GetCultureInfo(Path.GetFileName(dir).Replace('_', '-')));
                    }
                    catch (CultureNotFoundException) { }
                }
            }
            return languages;
        }

        private static string CatalogFile(CultureInfo culture)
        {
            foreach (string name in new[] { culture.Name.Replace('-', '_'), culture.Name, culture.TwoLetterISOLanguageName })
            {
                string file = Path.Combine(LocaleFolder, name, "LC_MESSAGES", Domain + ".mo");
                if (!string.IsNullOrEmpty(name) && File.Exists(file))
                    return file;
            }
            return null;
        }
    }
}
