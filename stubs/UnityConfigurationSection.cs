// Stand-in for Unity's XML configuration section (no package serves it for Unity 5): reads
// <containers><container name="..."><types><type type="..." mapTo="..."/> and nothing else.
using System.Configuration;
using System.Linq;
using System.Xml;
using System.Xml.Linq;

namespace Microsoft.Practices.Unity.Configuration
{
    public class UnityConfigurationSection : ConfigurationSection
    {
        public UnityContainerElementCollection Containers { get; private set; }

        protected override void DeserializeSection(XmlReader reader)
        {
            XElement section = XElement.Load(reader);
            this.Containers = new UnityContainerElementCollection();
            this.Containers.AddRange(section.Elements("containers").Elements("container").Select(element => new UnityContainerElement(element)));
        }
    }
}
