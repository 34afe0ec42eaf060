/*
 * Empty contract; the tests resolve it from the container to ModuleManager.
 */
namespace Torravan.Desktop.Infrastructure.Config
{
    public interface IModuleManager
    {
    }
}
