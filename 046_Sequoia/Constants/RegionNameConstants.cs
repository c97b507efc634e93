// Written for the build: the name of the shell's child forms region (the region the core module's presenters open editors in,
// "region://childForms" wherever it is written out), which the consolidation creation presenter reads from this class.
namespace CYRETIX.Sequoia.Client.Core.Constants
{
    internal static class RegionNameConstants
    {
        internal const string ChildFormsRegionName = "region://childForms";
    }
}
