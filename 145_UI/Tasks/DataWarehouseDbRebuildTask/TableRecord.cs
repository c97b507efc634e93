/*
 * Holds the key, table name and version of one TableVersion row as read back, with a quoted text
 * form used for logging.
 */
using System;

namespace CYRETIX.Sequoia.Server.Installer.Tasks.DataWarehouseDbRebuildTask
{
    public class TableRecord
    {
        public Guid TableVersionID { get; set; }

        public string TableName { get; set; }

        public int Version { get; set; }

        public override string ToString()
        {
            return $"Table ID: '{TableVersionID}' Name:'{TableName}': Version: '{Version}'";
        }
    }
}
