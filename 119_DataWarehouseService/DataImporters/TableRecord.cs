/*
 * Holds one TableVersion row as read by GetTableVersionInformation, and formats its key, name and
 * version as one line for logging.
 */
using System;

namespace CYRETIX.Sequoia.DataWarehouseService.DataImporters
{
    public class TableRecord
    {
        public Guid TableVersionID { get; set; }
        public string TableName { get; set; }
        public int Version { get; set; }

        public override string ToString()
        {
            return string.Format("Table ID: '{0}' Name:'{1}': Version: '{2}'", TableVersionID, TableName, Version);
        }
    }
}
