/*
 * Adds nothing to UnityContainer; tests check the bootstrap container is this type.
 */
using Unity;

namespace Torravan.Desktop.Infrastructure.DependencyInjection
{
    public class UnityContainerEx : UnityContainer
    {
    }
}
