/*
 * Keys in the builder scheme that select a job builder by direction and transport mode. There is
 * one key for each import or export over air, ocean and road, six in all.
 */
namespace CYRETIX.Sequoia.Client.Interface.Constants
{
    public static class JobBuilderKeys
    {
        public const string JobBuilderKeyImportAir = "builder://import/air";

        public const string JobBuilderKeyExportAir = "builder://export/air";

        public const string JobBuilderKeyImportOcean = "builder://import/ocean";

        public const string JobBuilderKeyExportOcean = "builder://export/ocean";

        public const string JobBuilderKeyImportRoad = "builder://import/road";

        public const string JobBuilderKeyExportRoad = "builder://export/road";
    }
}
