/*
 * Holds the expected name, version and update flags for one table, and converts to text as its
 * display name.
 */
namespace CYRETIX.Sequoia.Server.Installer.Tasks.DataWarehouseDbRebuildTask
{
    public class ExpectedTableRecord
    {
        public string DisplayName { get; set; }

        public string TableName { get; set; }

        public int Version { get; set; }

        public bool ShouldUpdate { get; set; }

        public bool TableVersionInsertRequired { get; set; }

        public string ServiceIdentifier { get; set; }

        public override string ToString()
        {
            return DisplayName;
        }
    }
}
