/*
 * Wraps WPF's SplashScreen, building it from a pack URI that names the assembly and resource, and
 * forwards Show and Close to it.
 */
using System;
using System.Reflection;

namespace Torravan.Desktop.Infrastructure.SplashScreen
{
    public class Splash
    {
        private const string ComponentMarker = ";component/";

        private readonly System.Windows.SplashScreen splashScreen;

        // source: pack://application:,,,/<assembly>;component/<path>
        public Splash(string source)
        {
            string resource = source.Substring(source.IndexOf(",,,/", StringComparison.Ordinal) + 4);
            int marker = resource.IndexOf(ComponentMarker, StringComparison.Ordinal);
            Assembly assembly = Assembly.Load(resource.Substring(0, marker));
            this.splashScreen = new System.Windows.SplashScreen(assembly, resource.Substring(marker + ComponentMarker.Length));
        }

        public void Show(bool autoClose)
        {
            this.splashScreen.Show(autoClose);
        }

        public void Close(TimeSpan fadeout)
        {
            this.splashScreen.Close(fadeout);
        }
    }
}
