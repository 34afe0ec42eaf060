/*
 * Reads the "torravan" configuration section from its raw XML into startup module descriptions and
 * named themes with absolute dictionary paths; Current is null when no such section is defined.
 */
using System;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using Microsoft.Practices.Composite.Modularity;
using Torravan.Desktop.Infrastructure.Theming;

namespace Torravan.Desktop.Infrastructure.Config
{
    // The "torravan" section: <modules><module assemblyFile="..." moduleType="..."/></modules> and
    // <themes><theme name="..."><xmlDictionary path="..."/></theme></themes>.
    public class DesktopConfigurationSection : ConfigurationSection
    {
        public ModuleInfo[] Modules { get; private set; }

        public ThemeElement[] Themes { get; private set; }

        public static DesktopConfigurationSection Current
        {
            get
            {
                return (DesktopConfigurationSection)ConfigurationManager.GetSection("torravan");
            }
        }

        /// <summary>
        /// Overriding DeserializeSection skips the base class's property-driven parsing, so unknown
        /// elements and attributes are ignored.
        /// </summary>
        protected override void DeserializeSection(XmlReader reader)
        {
            XElement section = XElement.Load(reader);
            // An absent attribute becomes null here without error and fails later in ModuleLoader;
            // no modules element gives an empty array.
            this.Modules = section.Elements("modules").Elements("module")
                .Select(module => new ModuleInfo((string)module.Attribute("assemblyFile"), (string)module.Attribute("moduleType")))
                .ToArray();
            // A relative path joins the base directory, e.g. Themes\Branded.xml becomes
            // <base>\Themes\Branded.xml; Path.Combine keeps a rooted path as is.
            this.Themes = section.Elements("themes").Elements("theme")
                .Select(theme => new ThemeElement((string)theme.Attribute("name"), theme.Elements("xmlDictionary")
                    .Select(dictionary => Path.Combine(AppDomain.CurrentDomain.BaseDirectory, (string)dictionary.Attribute("path")))
                    .ToArray()))
                .ToArray();
        }
    }
}
