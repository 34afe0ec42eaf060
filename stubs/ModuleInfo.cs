// Stand-in for the Composite Application Library's module description.
namespace Microsoft.Practices.Composite.Modularity
{
    public class ModuleInfo
    {
        public ModuleInfo(string assemblyFile, string moduleType)
        {
            this.AssemblyFile = assemblyFile;
            this.ModuleType = moduleType;
        }

        public string AssemblyFile { get; private set; }

        public string ModuleType { get; private set; }
    }
}
