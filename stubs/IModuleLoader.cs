// Stand-in for the Composite Application Library's module loader contract.
namespace Microsoft.Practices.Composite.Modularity
{
    public interface IModuleLoader
    {
        void Initialize(ModuleInfo[] moduleInfos);
    }
}
