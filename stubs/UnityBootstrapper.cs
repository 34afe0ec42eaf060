// Stand-in for the Composite Application Library's UnityBootstrapper (no registry serves that
// library): Run calls the bootstrapping steps in order and initializes the startup modules.
using System.Windows;
using Microsoft.Practices.Composite.Modularity;
using Microsoft.Practices.Composite.Wpf.Regions;
using Unity;

namespace Microsoft.Practices.Composite.UnityExtensions
{
    public abstract class UnityBootstrapper
    {
        public IUnityContainer Container { get; private set; }

        public void Run()
        {
            this.Container = this.CreateContainer();
            this.ConfigureContainer();
            this.Container.RegisterInstance<RegionAdapterMappings>(this.ConfigureRegionAdapterMappings());
            this.CreateShell();
            this.Container.Resolve<IModuleLoader>().Initialize(this.GetModuleEnumerator().GetStartupLoadedModules());
        }

        protected virtual IUnityContainer CreateContainer()
        {
            return new UnityContainer();
        }

        /// <summary>
        /// The library's ConfigureContainer registers the container and default services such as a
        /// module loader; this stub's registers nothing.
        /// </summary>
        protected virtual void ConfigureContainer()
        {
        }

        protected virtual RegionAdapterMappings ConfigureRegionAdapterMappings()
        {
            return new RegionAdapterMappings();
        }

        protected abstract IModuleEnumerator GetModuleEnumerator();

        protected abstract DependencyObject CreateShell();
    }
}
