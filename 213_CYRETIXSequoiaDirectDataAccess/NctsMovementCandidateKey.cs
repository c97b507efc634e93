/*
 * Identifies an [Ncts].[NctsMovement] row by its local reference rather than by its key, so the
 * matching NctsMovementID can be looked up with a select.
 */
using System;
using System.Data.Common;

namespace CYRETIX.Sequoia.DirectDataAccess
{
    /// <summary>
    /// Represents a row in the [Ncts].[NctsMovement] table.
    /// </summary>
    /// <remarks>Primary Key = NctsMovementID</remarks>
    internal class NctsMovementDirectDataCandidateRow : DirectDataCandidateRow, INctsMovementDirectDataCandidateRow
    {
        public NctsMovementDirectDataCandidateRow(String localReference, DataContextBase dataContext)
            : base( dataContext )
        {
            TableName = "[Ncts].[NctsMovement]";
            PrimaryKeyName = "NctsMovementID";
            
            // Each added key becomes one equality condition in the WHERE clause built by
            // SelectCommandStrategy.
            Add("localReference", localReference );
        }
    }
}
