using System;
using System.IO;
using System.Configuration;
using System.Collections.Specialized;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Windows;
using System.Windows.Media;
using System.Windows.Documents;
using System.Windows.Controls;

using Microsoft.Practices.Composite.UnityExtensions;
using Unity;
using Microsoft.Practices.Composite;
using Microsoft.Practices.Composite.Modularity;

using Microsoft.Practices.Composite.Wpf.Regions;
using System.Windows.Markup;

using System.Deployment.Application;
using System.Reflection;
using Torravan.Desktop.Infrastructure;
using Torravan.Desktop.Infrastructure.Theming;
using Torravan.Desktop.Infrastructure.Config;
using Torravan.Desktop.Infrastructure.Rebranding;
using Torravan.Desktop.Infrastructure.SplashScreen;
using System.Linq.Expressions;
using Microsoft.Practices.Unity.Configuration;
using Torravan.Desktop.Infrastructure.DependencyInjection;
using Torravan.Platform.Commons.Logging;
using System.Globalization;

namespace Torravan.Desktop
{
    public class App : System.Windows.Application
    {
        private Bootstrapper bootStrapper;
        static Torravan.Desktop.Infrastructure.SplashScreen.Splash splashScreen;

        static App()
        {
            if (ApplicationDeployment.IsNetworkDeployed)
            {
                Assembly entryAssembly = Assembly.GetExecutingAssembly();
                if (entryAssembly != null)
                {
                    Environment.CurrentDirectory = Path.GetDirectoryName(entryAssembly.Location);
                }
            }

            string theme = "Default";
            string splashSource = "pack://application:,,,/Torravan.Desktop.WPFCommon;component/Images/Splash.png";
            NameValueCollection appSettings = ConfigurationManager.AppSettings;

            if (appSettings != null)
            {
                for (int index = 0; index < appSettings.Count; index++)
                {
                    if (appSettings.GetKey(index) == "gui.theme")
                    {
                        theme = appSettings.Get(index);
                    }
                }
            }

            ThemeElement elem = null;
            ThemeElement[] themes = ModuleManager.Themes();
            
            if (themes != null)
            {
                foreach (ThemeElement th in themes)
                {
                    if (th.Name == theme)
                    {
                        elem = th;
                    }
                }
            }

            if (elem != null && elem.XmlDictionaries != null)
            {
                try
                {
                    RebrandingDictionary.Start(elem.XmlDictionaries.GetXmlDictionariesPaths());
                }
                catch (Exception e)
                {
                    System.Windows.MessageBox.Show(string.Format("Cannot load the theme '{0}'.\r\nReason: {1}", theme, e.Message), "Exit");
                    System.Environment.Exit(0);
                }
            }

            string[] appArgs = Environment.GetCommandLineArgs();
            bool showSplash = true;
            
            if (appArgs != null && Array.IndexOf(appArgs, "ChangeAccount") != -1)
            {
                showSplash = false;
            }

            string resolvedSource = RebrandingDictionary.Current.Translate("Application.SplashScreen",
                                                                           "Source",
                                                                           splashSource,
                                                                           typeof(string)) as string;
            try
            {
                if (showSplash)
                {
                    splashScreen = new Splash(resolvedSource);
                    splashScreen.Show(true);
                }
            }
            catch (Exception e)
            {
                System.Windows.MessageBox.Show(string.Format("Cannot load the splash-screen\r\nLocation: {0}\r\nReason: {1}\r\nCallstack: {2}", resolvedSource, e.Message, e.ToString()));
            }
            
        }

        public App()
        {
            AppDomain.CurrentDomain.UnhandledException += CurrentDomain_UnhandledException;
            
            Uri fontUri = new Uri("pack://application:,,,/Torravan.Desktop.WPFCommon;component/Resources/Fonts/");
            FontFamily fontFamily = new FontFamily(fontUri, "./#Roboto");

            TextElement.FontFamilyProperty.OverrideMetadata(typeof(TextElement), new FrameworkPropertyMetadata(fontFamily));
            TextBlock.FontFamilyProperty.OverrideMetadata(typeof(TextBlock), new FrameworkPropertyMetadata(fontFamily));
            Control.FontFamilyProperty.OverrideMetadata(typeof(Window), new FrameworkPropertyMetadata(fontFamily));

            bootStrapper = new Bootstrapper();
            bootStrapper.Run();

            bootStrapper.Container.Resolve<IBootstrapController>().Start();

            if (splashScreen != null)
            {
                splashScreen.Close(TimeSpan.Zero);
                splashScreen = null;
            }
        }

        private void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            bootStrapper.Log.FatalErrorFormat("\n\r!!!!!!!!!!!!!!!!!!!!!!!!! Fatal Exception Begin !!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!\r\n\r\n {0}\r\n\r\n!!!!!!!!!!!!!!!!!!!!!!!!! Fatal Exception End   !!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!\n\r\r\n", e.ExceptionObject.ToString());
        }

        protected override void OnExit(ExitEventArgs e)
        {
            try
            {
                bootStrapper.Container.Resolve<IBootstrapController>().Stop();
            }
            catch
            {
            }
            base.OnExit(e);
        }

        protected override void OnStartup(StartupEventArgs e)
        {
            base.OnStartup(e);
            FrameworkElement.LanguageProperty.OverrideMetadata(typeof(FrameworkElement), new FrameworkPropertyMetadata(XmlLanguage.GetLanguage(CultureInfo.CurrentCulture.IetfLanguageTag)));
        }

        [STAThreadAttribute()]
        [DebuggerNonUserCodeAttribute()]
        [GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0")]
        public static void Main()
        {
            App app = new App();
            app.Run();
        }
    }
}
