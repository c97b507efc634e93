namespace CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary
{
    using System;

    using FensaFen.Persistence;
    using FensaFen.Persistence.Rdb;

    /// <summary>
    /// Encapsulates comonly used queries against the domain model
    /// </summary>
    [CLSCompliant(false)]
    public static class OfflineEntryQueries
    {
        /// <summary>
        /// Retrieves offline entry for a given master ucr.
        /// </summary>
        /// <param name="masterUcr">Given master ucr.</param>
        public static RdbQuery GetOfflineEntryFromMasterUcr(string masterUcr)
        {
            var query = new RdbQuery(typeof(OfflineEntry), EntityPropertyDescriptors.OfflineEntry.ConsignmentReference.Name, EntityQueryOp.EQ, masterUcr);

            query.AddSpan(EntityRelations.Declaration_OfflineEntry, EntityRelations.Declaration_JobDeclaration, EntityRelations.JobHeader_JobDeclaration);
            query.AddSpan(EntityRelations.Declaration_OfflineEntry, EntityRelations.Declaration_DepHeader, EntityRelations.Badge_DepHeader, EntityRelations.UnLocation_Badge);
            return query;
        }
    }
}
