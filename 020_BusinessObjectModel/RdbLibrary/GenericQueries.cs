namespace CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary
{
    using System;
    using FensaFen.Persistence;
    using FensaFen.Persistence.Rdb;

    // 
    // Static class with convenient methods for building EntityQuery objects
    //
    /// <summary>
    /// Encapsulates comonly used queries against the domain model
    /// </summary>
    [CLSCompliant(false)]
    public static class GenericQueries
    {
        /// <summary>
        /// Returns an RdbQuery that retrieves the entity of type TEntity whose primary key matches that of the given entity.
        /// </summary>
        /// <typeparam name="TEntity">The type of the entity.</typeparam>
        /// <param name="entity">The given entity.</param>
        public static RdbQuery GetEntityByKey<TEntity>(TEntity entity) where TEntity : CYRETIXBusinessObject
        {
            return new RdbQuery(typeof(TEntity), entity.PrimaryKeyName, EntityQueryOp.EQ, (Guid) entity.PrimaryKey.Values[0]);
        }
    }
}
