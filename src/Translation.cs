/*
 * Loads interface translations shipped as gzip-compressed JSON resources inside the assembly and
 * looks up text by ID. GetLanguages reads and caches every language on its first call and records
 * the en-GB one. GuessCurrentLanguage picks Current from the UI culture, and Get reads from
 * Current with a fallback to en-GB. Get depends on both being set, so GuessCurrentLanguage must
 * run before it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using System.IO.Compression;
using System.IO;
using System.Reflection;

namespace RaldeMex
{
    /// <summary>
    /// One translated string matched by ID; the field names serve as the JSON keys read by the
    /// serializer.
    /// </summary>
    [DataContract]
    public class LanguageValue
    {
        [DataMember]
        public RS ID;

        [DataMember]
        public string Text;
    }


    [DataContract]
    public class Language
    {
        [DataMember]
        public string Locale;

        [DataMember]
        public string Name;

        [DataMember]
        public LanguageValue[] Values;

        /// <summary>
        /// Makes a Language show its display Name wherever it is turned into text.
        /// </summary>
        public override string ToString()
        {
            return this.Name;
        }
    }

    static class Text
    {
        /// <summary>
        /// Matched anywhere in a resource name, since manifest resource names begin with a
        /// namespace.
        /// </summary>
        const string EmbeddedPrefix = ".setup_files.translations.";

        /// <summary>
        /// Filled on the first GetLanguages call and returned unchanged on every later call.
        /// </summary>
        static List<Language> s_Langs;

        public static Language Current;
        /// <summary>
        /// Set only as a side effect of GetLanguages; if several resources have locale en-GB, the
        /// last one read wins.
        /// </summary>
        public static Language EnGB;

        public static List<Language> GetLanguages()
        {
            if (s_Langs == null)
            {
                var asm = Assembly.GetExecutingAssembly();
                var names = asm.GetManifestResourceNames();
                var list = new List<Language>();
                foreach (var name in names)
                {
                    // Resources with howto anywhere in their name, in any case, are skipped even
                    // when they carry the translations prefix.
                    if (name.IndexOf(EmbeddedPrefix) > -1 &&
                        name.IndexOf("howto", StringComparison.OrdinalIgnoreCase) == -1)
                    {
                        using (var zip = asm.GetManifestResourceStream(name))
                        using (GZipStream decompress = new GZipStream(zip, CompressionMode.Decompress))
                        using (StreamReader reader = new StreamReader(decompress))
                        {
                            // read as JSON
                            var ms = new MemoryStream(Encoding.UTF8.GetBytes(reader.ReadToEnd()));

                            Language lang = (Language)(new DataContractJsonSerializer(typeof(Language)).ReadObject(ms));

                            list.Add(lang);

                            if (lang.Locale == "en-GB")
                                EnGB = lang;
                        }
                    }
                }

                s_Langs = list;
            }
            return s_Langs;
        }

        public static void GuessCurrentLanguage()
        {
            string currentLocale = System.Globalization.CultureInfo.CurrentUICulture.Name;
            var langs = GetLanguages();
            foreach (var lang in langs)
            {
                if (lang.Locale.Equals(currentLocale, StringComparison.OrdinalIgnoreCase))
                {
                    Current = lang;
                    return;
                }
            }

            // Falls back to the language part of the culture. Example: de-AT with only de-DE
            // loaded finds no exact match, then compares de with the first part of de-DE and picks
            // de-DE.
            if (currentLocale.IndexOf("-") > -1)
            {
                currentLocale = currentLocale.Substring(0, currentLocale.IndexOf("-"));

                foreach (var lang in langs)
                {
                    if (lang.Locale.Split(new char[] { '-' })[0].Equals(currentLocale, StringComparison.OrdinalIgnoreCase))
                    {
                        Current = lang;
                        return;
                    }
                }
            }

            // With no match EnGB is used, which is still null if no en-GB resource was loaded.
            Current = EnGB;
        }

        public static string Get(RS id)
        {
            // An ID missing from Current falls back to English; it must exist in one of the two,
            // otherwise value is null here and reading Text throws.
            var value = Current.Values.FirstOrDefault(x => x.ID == id);
            if (value == null)
                value = EnGB.Values.FirstOrDefault(x => x.ID == id);
            return value.Text;
        }
    }
}
