/*
 * Builds and configures the Unity container for the composite application bootstrapper.
 * CreateContainer creates the container, registers an IObjectContainer that wraps it, and
 * publishes it through ContainerAccessPoint. ConfigureContainer applies the default container from
 * the "unity" config section, throwing when there is none, then registers one shared ModuleLoader.
 * GetModuleEnumerator supplies a ModuleManager registered as a singleton, and Log resolves ILogger
 * from the container on each read.
 */
using System;
using System.Reflection;
using Microsoft.Practices.Composite.Modularity;
using Microsoft.Practices.Composite.UnityExtensions;
using Unity;
using Unity.Lifetime;
using System.Configuration;
using Torravan.Desktop.Infrastructure.Config;
using Torravan.Desktop.Infrastructure.Rebranding;
using System.Windows;
using Microsoft.Practices.Composite.Wpf.Regions;
using Microsoft.Practices.Unity.Configuration;
using Torravan.Desktop.Infrastructure.DependencyInjection;
using Torravan.Platform.Commons.Logging;

namespace Torravan.Desktop
{
	public class Bootstrapper : UnityBootstrapper
	{
        protected override IUnityContainer CreateContainer()
        {
            IUnityContainer result = new UnityContainerEx();
           
            result.RegisterInstance<IObjectContainer>(new ObjectContainer(result));

            // Stored statically so code that does not receive the container by injection can still
            // reach it.
            Torravan.Desktop.Infrastructure.DependencyInjection.ContainerAccessPoint.Container = result;

            return result;
        }

        protected override void ConfigureContainer()
		{
			base.ConfigureContainer();
			
            UnityConfigurationSection configuration = (UnityConfigurationSection)ConfigurationManager.GetSection("unity");
            // A missing section, an empty container list or no default container all lead to the
            // error branch.
            if((configuration != null) && (configuration.Containers.Count > 0) && (configuration.Containers.Default != null))
            {
                configuration.Containers.Default.Configure(this.Container);
            }
            else
            {
                // Used in the error message when the entry assembly's code base cannot be read;
                // that failure is swallowed so the thrown exception still names a path.
                string configPath = ".exe.config"; 
                try
                {
                    configPath = Assembly.GetEntryAssembly().CodeBase + ".config";
                }
                catch
                {
                }
                throw new Exception(string.Format("No config file found: '{0}'", configPath));
            }

            this.Container.RegisterType<IModuleLoader, Torravan.Desktop.Infrastructure.ModuleLoader>(new ContainerControlledLifetimeManager());
        }

        protected override Microsoft.Practices.Composite.Wpf.Regions.RegionAdapterMappings ConfigureRegionAdapterMappings()
        {
            return base.ConfigureRegionAdapterMappings();
        }

        protected override IModuleEnumerator GetModuleEnumerator()
        {
            ModuleManager moduleManager = new ModuleManager();
            // The instance registered here is the one returned, so resolving IModuleManager gives
            // the same enumerator.
            this.Container.RegisterInstance<IModuleManager>(moduleManager, new ContainerControlledLifetimeManager());

            return moduleManager;
        }

        protected override DependencyObject CreateShell()
        {
            // Returning null means no shell window is created here.
            return null;
        }

        public ILogger Log
        {
            get
            {
                // Resolved anew on every read, so it works only once the container exists.
                return this.Container.Resolve<ILogger>();
            }
        }
    }
}
