/*
 * Process-wide settable slot for the application's Unity container; null until assigned.
 */
using Unity;

namespace Torravan.Desktop.Infrastructure.DependencyInjection
{
    public static class ContainerAccessPoint
    {
        public static IUnityContainer Container { get; set; }
    }
}
