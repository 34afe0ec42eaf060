/*
 * Serves the torravan configuration section: the startup module list for the module loader and,
 * statically, the configured themes.
 */
using Microsoft.Practices.Composite.Modularity;
using Torravan.Desktop.Infrastructure.Theming;

namespace Torravan.Desktop.Infrastructure.Config
{
    public class ModuleManager : IModuleEnumerator, IModuleManager
    {
        public static ThemeElement[] Themes()
        {
            DesktopConfigurationSection section = DesktopConfigurationSection.Current;
            // Without the section Themes gives null, while GetStartupLoadedModules below gives an
            // empty array.
            return section != null ? section.Themes : null;
        }

        public ModuleInfo[] GetStartupLoadedModules()
        {
            DesktopConfigurationSection section = DesktopConfigurationSection.Current;
            return section != null ? section.Modules : new ModuleInfo[0];
        }
    }
}
