/*
 * Describes one configured theme: its name and, optionally, the paths of its XML rebranding
 * dictionaries.
 */
namespace Torravan.Desktop.Infrastructure.Theming
{
    public class ThemeElement
    {
        public ThemeElement(string name, string[] xmlDictionariesPaths)
        {
            this.Name = name;
            // With no paths XmlDictionaries stays null, so callers must check it.
            if (xmlDictionariesPaths.Length > 0)
            {
                this.XmlDictionaries = new XmlDictionariesElement(xmlDictionariesPaths);
            }
        }

        public string Name { get; private set; }

        public XmlDictionariesElement XmlDictionaries { get; private set; }
    }
}
