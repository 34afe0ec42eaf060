/*
 * Resolve-only abstraction over a dependency container, hiding Unity from callers.
 */
namespace Torravan.Desktop.Infrastructure.DependencyInjection
{
    public interface IObjectContainer
    {
        T Resolve<T>();
    }
}
