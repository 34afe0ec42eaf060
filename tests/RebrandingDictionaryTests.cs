/*
 * Reads the themes from the test configuration, checks that a theme without dictionaries has none,
 * then translates against the Branded theme's files.
 */
using System.IO;
using System.Linq;
using Torravan.Desktop.Infrastructure.Config;
using Torravan.Desktop.Infrastructure.Rebranding;
using Torravan.Desktop.Infrastructure.Theming;
using Xunit;

namespace Torravan.Desktop.Tests
{
    public class RebrandingDictionaryTests
    {
        [Fact]
        public void TranslateAnswersFromTheThemeDictionaries()
        {
            ThemeElement[] themes = ModuleManager.Themes();
            Assert.Null(themes.Single(theme => theme.Name == "Default").XmlDictionaries);

            RebrandingDictionary.Start(themes.Single(theme => theme.Name == "Branded").XmlDictionaries.GetXmlDictionariesPaths());

            RebrandingDictionary dictionary = RebrandingDictionary.Current;
            Assert.Equal("pack://application:,,,/Branded;component/Splash.png", dictionary.Translate("Application.SplashScreen", "Source", "default", typeof(string)));
            // The found text is converted to an int, so it must equal a boxed 1024; Title has no
            // entry and falls back to the default.
            Assert.Equal(1024, dictionary.Translate("Application.Shell", "Width", 0, typeof(int)));
            Assert.Equal("default", dictionary.Translate("Application.Shell", "Title", "default", typeof(string)));
            // A missing file throws FileNotFoundException, an IOException that ThrowsAny accepts
            // as derived; Current keeps the Branded values.
            Assert.ThrowsAny<IOException>(() => RebrandingDictionary.Start(new string[] { "missing.xml" }));
        }
    }
}
