namespace CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary
{
    using System;

    using FensaFen.Persistence;
    using FensaFen.Persistence.Rdb;

    /// <summary>
    /// Encapsulates comonly used queries against the domain model
    /// </summary>
    [CLSCompliant(false)]
    public static class ListJobHeaderViewObjectQueries
    {
        /// <summary>
        /// Returns an RdbQuery that will retrieve all <see cref="ListJobHeaderViewObject"/> entities.
        /// </summary>
        public static RdbQuery GetAllListJobHeaderViewObjects()
        {
            return new RdbQuery(typeof(ListJobHeaderViewObject));
        }
    }
}
