// Stand-in for the Composite Application Library's module enumerator contract.
namespace Microsoft.Practices.Composite.Modularity
{
    public interface IModuleEnumerator
    {
        ModuleInfo[] GetStartupLoadedModules();
    }
}
