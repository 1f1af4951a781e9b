/*
 * Tests for the Text lookup: that both languages load, that the UI culture picks one, that an ID
 * missing from the current language falls back to English, and that every RS the source under src
 * names has non-empty text in every language. Text.Current is static state shared by all tests, so
 * each test that changes it puts English back when it is done.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

namespace RaldeMex.Tests
{
    public class TranslationTests
    {
        /// <summary>
        /// Sets the UI culture, lets Text choose a language from it, and returns that choice. The
        /// old culture is put back in finally, but Text.Current keeps the guessed language.
        /// </summary>
        static Language Guess(string culture)
        {
            var before = CultureInfo.CurrentUICulture;
            try
            {
                CultureInfo.CurrentUICulture = new CultureInfo(culture);
                Text.GuessCurrentLanguage();
                return Text.Current;
            }
            finally
            {
                CultureInfo.CurrentUICulture = before;
            }
        }

        [Fact]
        public void BothLanguagesLoadAndTheCultureChoosesOne()
        {
            Assert.Equal(new[] { "de-DE", "en-GB" }, Text.GetLanguages().Select(x => x.Locale).OrderBy(x => x));
            Assert.Equal("de-DE", Guess("de-DE").Locale);
            // A German culture from another region still resolves to de-DE, while ja-JP, which has
            // no language of its own, falls back to en-GB.
            Assert.Equal("de-DE", Guess("de-AT").Locale);
            Assert.Equal("en-GB", Guess("ja-JP").Locale);
        }

        [Fact]
        public void AnIdMissingFromTheCurrentLanguageComesFromEnglish()
        {
            Guess("en-GB");
            // A language with no values at all, so any lookup can only succeed through the English
            // fallback.
            Text.Current = new Language { Locale = "xx-XX", Name = "Empty", Values = new LanguageValue[0] };
            try
            {
                Assert.Equal("Uninstall", Text.Get(RS.INSTALLER_Uninstall));
            }
            finally
            {
                // Restores English so that later tests do not run against the empty language.
                Text.Current = Text.EnGB;
            }
        }

        [Fact]
        public void EveryTextTheProgramShowsIsInBothLanguages()
        {
            // Every RS that the window and the Installer name reaches Text.Get, directly or through a step.
            var shown = Directory.GetFiles(Path.Combine(InstallerTestBase.RepoRoot, "src"), "*.cs")
                .Where(file => !file.EndsWith("Strings.Base.cs"))
                .SelectMany(file => Regex.Matches(File.ReadAllText(file), @"\bRS\.(\w+)").Cast<Match>())
                .Select(match => (RS)Enum.Parse(typeof(RS), match.Groups[1].Value))
                .Distinct().ToList();
            // Checks that the scan found a known ID, so a scan that matches nothing cannot pass by
            // finding no gaps.
            Assert.Contains(RS.INSTALLER_RemovingFromFirewallRules, shown);
            foreach (var language in Text.GetLanguages())
            {
                // An ID counts as missing when the language has no entry for it or when that
                // entry's text is null or empty.
                Assert.DoesNotContain(shown, id => !language.Values.Any(x => x.ID == id && !string.IsNullOrEmpty(x.Text)));
            }
        }
    }
}
