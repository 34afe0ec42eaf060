/*
 * Lifecycle contract for starting and stopping the application shell.
 */
namespace Torravan.Desktop.Infrastructure
{
    public interface IBootstrapController
    {
        void Start();

        void Stop();
    }
}
