/*
 * Carrier for an archivable entity's id and decision date, filled by property injection in
 * GetArchivableJobIdsImpl.
 */
using System;
using CYRETIX.Archiving.DataProvider.Contracts;

namespace CYRETIX.Archiving.SequoiaDataProvider.GetArchivableJobIdsImplementation
{
    public class ArchiveIdentifierData : IArchiveIdentifier
    {
        public Guid EntityId { get; set; }
        public DateTime DecisionDate { get; set; }
    }
}
