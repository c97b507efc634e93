/*
 * Shared constant holding the file name of the archive data configuration XML.
 */
namespace CYRETIX.Archiving.Common
{
    public static class Constants
    {
        public const string ArchiveDataConfigurationFilename = "ArchiveDataConfiguration.xml";
    }
}
