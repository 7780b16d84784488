/*
 * Tests the localised text lookup. The first test sets the device language hook, calls Init, then
 * checks the loaded language, a known key and both Lookup forms for an unknown key. The second
 * asks for a language code with no table and expects English.
 */
using System;
using Xunit;

namespace Game.Tests
{
    // The English text table, loaded through TitleContainer and the stand-in's Resources.Load.
    public class TextTests
    {
        [Fact]
        public void KeyReturnsItsTextAndUnknownKeyThrows()
        {
            // Set before Init; the assertion below expects "en-GB" to give the table "en".
            DeviceSettings.GetWin8Language = () => "en-GB";
            LocalisedText.Init();

            Assert.Equal("en", LocalisedText.LoadedLanguage);
            Assert.Equal("km", LocalisedText.Lookup("KILOMETRES_SUFFIX"));
            string result;
            // The out form returns false but still fills result with the unknown-key text; the
            // plain form throws an Exception carrying that same text.
            Assert.False(LocalisedText.Lookup("NO_SUCH_KEY", out result));
            Assert.Equal("unknown: NO_SUCH_KEY", result);
            Exception e = Assert.Throws<Exception>(() => LocalisedText.Lookup("NO_SUCH_KEY"));
            Assert.Equal("unknown: NO_SUCH_KEY", e.Message);
        }

        [Fact]
        public void MissingLanguageFallsBackToEnglish()
        {
            LocalisedText.SafeLoadLanguage("xx");
            Assert.Equal("en", LocalisedText.LoadedLanguage);
            Assert.Equal("miles", LocalisedText.Lookup("MILES_SUFFIX"));
        }
    }
}
