/*
 * Runs the bootstrapper against the test configuration and checks the container it leaves, its
 * global publication, the service mappings, the module initialization and the trace-backed logger,
 * then that Run fails when the configuration file is missing.
 */
using System;
using System.Diagnostics;
using System.IO;
using Microsoft.Practices.Composite.Modularity;
using Torravan.Desktop.Infrastructure;
using Torravan.Desktop.Infrastructure.Config;
using Torravan.Desktop.Infrastructure.DependencyInjection;
using Torravan.Platform.Commons.Logging;
using Unity;
using Xunit;

namespace Torravan.Desktop.Tests
{
    public class BootstrapperTests
    {
        [Fact]
        public void RunAppliesTheConfigAndInitializesTheListedModules()
        {
            // The counter is static and other tests in this process also call Run, so the check
            // compares against the value read here, not zero.
            int initialized = CountingModule.Initialized;
            Bootstrapper bootstrapper = new Bootstrapper();

            bootstrapper.Run();

            Assert.IsType<UnityContainerEx>(bootstrapper.Container);
            Assert.Same(bootstrapper.Container, ContainerAccessPoint.Container);
            IModuleLoader loader = bootstrapper.Container.Resolve<IModuleLoader>();
            Assert.IsType<ModuleLoader>(loader);
            // Resolving through the IObjectContainer wrapper must give the same loader, so the
            // wrapper sits on this container and the loader is shared.
            Assert.Same(loader, bootstrapper.Container.Resolve<IObjectContainer>().Resolve<IModuleLoader>());
            Assert.IsType<ModuleManager>(bootstrapper.Container.Resolve<IModuleManager>());
            Assert.Equal(initialized + 1, CountingModule.Initialized);
        }

        [Fact]
        public void LogWritesFatalErrorsToTheTraceListeners()
        {
            Bootstrapper bootstrapper = new Bootstrapper();
            bootstrapper.Run();
            StringWriter writer = new StringWriter();
            TextWriterTraceListener listener = new TextWriterTraceListener(writer);
            // Trace.Listeners is process-wide, so the listener is removed in finally lest it
            // outlive this test.
            Trace.Listeners.Add(listener);
            try
            {
                Assert.IsType<TraceLogger>(bootstrapper.Log);
                Assert.Same(bootstrapper.Log, bootstrapper.Log);
                bootstrapper.Log.FatalErrorFormat("Fatal {0}", "crash");
            }
            finally
            {
                Trace.Listeners.Remove(listener);
            }
            // Trace.TraceError writes a header before the message, so the formatted text "Fatal
            // crash" is checked with Contains.
            Assert.Contains("Fatal crash", writer.ToString());
        }

        [Fact]
        public void RunWithoutUnitySectionThrows()
        {
            // A separate AppDomain reads its configuration from missing.config, so the
            // bootstrapper there does not see the test application's sections.
            AppDomainSetup setup = new AppDomainSetup();
            setup.ApplicationBase = AppDomain.CurrentDomain.BaseDirectory;
            setup.ConfigurationFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "missing.config");
            AppDomain domain = AppDomain.CreateDomain("NoUnitySection", null, setup);
            try
            {
                // Assert.Throws matches the exact type, so Run must throw a plain Exception; the
                // static RunBootstrapper needs no instance marshalled across domains.
                Exception exception = Assert.Throws<Exception>(() => domain.DoCallBack(RunBootstrapper));
                Assert.StartsWith("No config file found: '", exception.Message);
            }
            finally
            {
                AppDomain.Unload(domain);
            }
        }

        private static void RunBootstrapper()
        {
            new Bootstrapper().Run();
        }
    }
}
