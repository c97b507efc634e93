/*
 * Holds shared constants: an SQL file name, and four GUIDs kept as strings and named after import
 * and export roles and a role type.
 */
namespace CYRETIX.Sequoia.DataProviders.UserInformation.PetaPoco
{
    internal static class Constants
    {
        internal const string QuanebexUserInformationQuery = "QuanebexUserInformation.sql";
        internal const string ImportAirRoleType = "7F930EBA-C1B9-4AFE-8C4C-FF0B071175FE";
        internal const string ImportOceanRole = "2BE7323E-B04E-4A76-A00F-EFE94C65BA21";
        internal const string ExportOceanRole = "2578E480-3D35-4D0C-A127-C878E7265095";
        internal const string ExportAirRole = "A4CD09AF-33D1-4E0E-AB99-7FC56815F6BB";
    }
}
