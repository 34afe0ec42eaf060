/*
 * Wraps a theme's dictionary paths; GetXmlDictionariesPaths returns the constructor's array
 * itself.
 */
namespace Torravan.Desktop.Infrastructure.Theming
{
    public class XmlDictionariesElement
    {
        private readonly string[] paths;

        public XmlDictionariesElement(string[] paths)
        {
            this.paths = paths;
        }

        public string[] GetXmlDictionariesPaths()
        {
            return this.paths;
        }
    }
}
