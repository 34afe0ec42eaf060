/*
 * For each listed module, in array order, loads its assembly from the application base directory,
 * lets Unity build the named type with injected dependencies, and initializes it.
 */
using System;
using System.IO;
using System.Reflection;
using Microsoft.Practices.Composite.Modularity;
using Unity;

namespace Torravan.Desktop.Infrastructure
{
    public class ModuleLoader : IModuleLoader
    {
        private readonly IUnityContainer container;

        public ModuleLoader(IUnityContainer container)
        {
            this.container = container;
        }

        public void Initialize(ModuleInfo[] moduleInfos)
        {
            foreach (ModuleInfo moduleInfo in moduleInfos)
            {
                Assembly assembly = Assembly.LoadFrom(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, moduleInfo.AssemblyFile));
                // GetType throws for an unknown name; a failure stops the loop with earlier
                // modules already initialized.
                IModule module = (IModule)this.container.Resolve(assembly.GetType(moduleInfo.ModuleType, true));
                module.Initialize();
            }
        }
    }
}
