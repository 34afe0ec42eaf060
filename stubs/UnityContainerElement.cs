// Stand-in for a container of Unity's XML configuration section: Configure registers each
// type mapping, as a singleton where it holds <lifetime type="singleton"/>.
using System;
using System.Xml.Linq;
using Unity;
using Unity.Lifetime;

namespace Microsoft.Practices.Unity.Configuration
{
    public class UnityContainerElement
    {
        private readonly XElement element;

        public UnityContainerElement(XElement element)
        {
            this.element = element;
        }

        public string Name
        {
            get
            {
                return (string)this.element.Attribute("name");
            }
        }

        /// <summary>
        /// Any name attribute on a type element is ignored, so each mapping is unnamed, unlike
        /// Unity's section.
        /// </summary>
        public void Configure(IUnityContainer container)
        {
            foreach (XElement type in this.element.Elements("types").Elements("type"))
            {
                Type from = Type.GetType((string)type.Attribute("type"), true);
                Type to = Type.GetType((string)type.Attribute("mapTo"), true);
                XElement lifetime = type.Element("lifetime");
                if (lifetime != null && (string)lifetime.Attribute("type") == "singleton")
                {
                    container.RegisterType(from, to, new ContainerControlledLifetimeManager());
                }
                else
                {
                    container.RegisterType(from, to);
                }
            }
        }
    }
}
