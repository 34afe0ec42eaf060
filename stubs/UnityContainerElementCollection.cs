// Stand-in for the containers of Unity's XML configuration section.
using System.Collections.Generic;

namespace Microsoft.Practices.Unity.Configuration
{
    public class UnityContainerElementCollection : List<UnityContainerElement>
    {
        public UnityContainerElement Default
        {
            get
            {
                return this.Find(container => string.IsNullOrEmpty(container.Name));
            }
        }
    }
}
