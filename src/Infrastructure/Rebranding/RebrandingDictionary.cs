/*
 * Holds rebranding values keyed by item key and property, read from a theme's XML dictionary
 * files. Current starts empty, so Translate returns each default until Start succeeds.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Linq;

namespace Torravan.Desktop.Infrastructure.Rebranding
{
    // Answers from the theme's XML dictionaries:
    // <dictionary><item key="..." property="..." value="..."/></dictionary>.
    public class RebrandingDictionary
    {
        private static RebrandingDictionary current = new RebrandingDictionary();

        private readonly Dictionary<Tuple<string, string>, string> values = new Dictionary<Tuple<string, string>, string>();

        public static RebrandingDictionary Current
        {
            get
            {
                return current;
            }
        }

        public static void Start(string[] paths)
        {
            RebrandingDictionary dictionary = new RebrandingDictionary();
            foreach (string path in paths)
            {
                // Only direct item children of the root are read; a repeated key and property
                // keeps the last value.
                foreach (XElement item in XDocument.Load(path).Root.Elements("item"))
                {
                    dictionary.values[Tuple.Create((string)item.Attribute("key"), (string)item.Attribute("property"))] = (string)item.Attribute("value");
                }
            }
            // Current is replaced only after every file loads, so a failing file leaves the
            // previous values.
            current = dictionary;
        }

        public object Translate(string key, string property, object defaultValue, Type type)
        {
            string value;
            if (!this.values.TryGetValue(Tuple.Create(key, property), out value))
            {
                return defaultValue;
            }
            // Parsed with the invariant culture: "1024" with typeof(int) gives 1024 regardless of
            // UI culture; defaults come back unconverted.
            return TypeDescriptor.GetConverter(type).ConvertFromInvariantString(value);
        }
    }
}
