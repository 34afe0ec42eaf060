/*
 * Opens one plain WPF window titled "Torravan Desktop" as the shell on Start and closes it on
 * Stop.
 */
using System.Windows;

namespace Torravan.Desktop.Infrastructure
{
    public class BootstrapController : IBootstrapController
    {
        private Window shell;

        public void Start()
        {
            this.shell = new Window();
            this.shell.Title = "Torravan Desktop";
            this.shell.Show();
        }

        public void Stop()
        {
            // Stop before Start, or a second Stop, does nothing.
            if (this.shell != null)
            {
                this.shell.Close();
                this.shell = null;
            }
        }
    }
}
