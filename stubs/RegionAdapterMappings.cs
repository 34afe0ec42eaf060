// Stand-in for the Composite Application Library's region adapter mappings: no adapter is used.
namespace Microsoft.Practices.Composite.Wpf.Regions
{
    public class RegionAdapterMappings
    {
    }
}
