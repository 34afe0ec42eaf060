/*
 * Adapts a Unity container to IObjectContainer by forwarding each Resolve call; resolution errors
 * propagate unchanged.
 */
using Unity;

namespace Torravan.Desktop.Infrastructure.DependencyInjection
{
    public class ObjectContainer : IObjectContainer
    {
        private readonly IUnityContainer container;

        public ObjectContainer(IUnityContainer container)
        {
            this.container = container;
        }

        public T Resolve<T>()
        {
            return this.container.Resolve<T>();
        }
    }
}
