// written for the build: the strings WorksheetService reads from Resources.resx (no Designer file came with the first commit)
namespace CYRETIX.Sequoia.WorksheetService.Properties
{
    using System.Globalization;
    using System.Resources;

    internal class Resources
    {
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager =>
            resourceMan ?? (resourceMan = new ResourceManager("CYRETIX.Sequoia.WorksheetService.Properties.Resources", typeof(Resources).Assembly));

        internal static CultureInfo Culture { get; set; }

        internal static string UpdateWorksheetRowErrorMessage => ResourceManager.GetString("UpdateWorksheetRowErrorMessage", Culture);
    }
}
