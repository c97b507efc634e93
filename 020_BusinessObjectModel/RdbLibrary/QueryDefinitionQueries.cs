namespace CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary
{
    using System;

    using FensaFen.Persistence;
    using FensaFen.Persistence.Rdb;

    /// <summary>
    /// Encapsulates comonly used queries against the domain model
    /// </summary>
    [CLSCompliant(false)]
    public static class QueryDefinitionQueries
    {
        #region QueryDefinition query methods

        /// <summary>
        /// Returns an RdbQuery that retrieves a QueryDefinition with a given definition name
        /// and its related query repositories, query repository query operators,
        /// and query operaters.
        /// </summary>
        /// <param name="definitionName">The definition name.</param>
        /// <returns>An Rdb query.</returns>
        public static RdbQuery GetQueryDefinitionByName(string definitionName)
        {
            var query = new RdbQuery(typeof(QueryDefinition), QueryDefinitionDataRow.DefinitionNameEntityColumn, EntityQueryOp.EQ, definitionName);
            query.AddSpan(EntityRelations.QueryDefinition_QueryDefinitionQueryRepository);
            query.AddSpan(EntityRelations.QueryDefinition_QueryDefinitionQueryRepository, EntityRelations.QueryRepository_QueryDefinitionQueryRepository);
            query.AddSpan(EntityRelations.QueryDefinition_QueryDefinitionQueryRepository, EntityRelations.QueryRepository_QueryDefinitionQueryRepository, EntityRelations.QueryRepository_QueryRepositoryQueryOperator);
            query.AddSpan(EntityRelations.QueryDefinition_QueryDefinitionQueryRepository, EntityRelations.QueryRepository_QueryDefinitionQueryRepository, EntityRelations.QueryRepository_QueryRepositoryQueryOperator, EntityRelations.QueryOperator_QueryRepositoryQueryOperator);

            return query;
        }
        #endregion
    }
}
