/*
 * Test module counting Initialize calls in a static field shared across instances and tests.
 */
using Microsoft.Practices.Composite.Modularity;

namespace Torravan.Desktop.Tests
{
    public class CountingModule : IModule
    {
        public static int Initialized;

        public void Initialize()
        {
            Initialized++;
        }
    }
}
