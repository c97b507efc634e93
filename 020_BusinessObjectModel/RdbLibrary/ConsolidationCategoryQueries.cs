namespace CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary
{
    using System;
    using FensaFen.Persistence;
    using FensaFen.Persistence.Rdb;

    /// <summary>
    /// Encapsulates comonly used queries against the domain model
    /// </summary>
    [CLSCompliant(false)]
    public static class ConsolidationCategoryQueries
    {
        #region Consolidation Category methods

        /// <summary>
        /// Returns an RdbQuery that will retrieve all <see cref="ConsolidationCategory"/> entities.
        /// </summary>
        public static RdbQuery GetAllConsolidationCategories()
        {
            return new RdbQuery(typeof(ConsolidationCategory));
        }

        /// <summary>
        /// Returns an RdbQuery that retrieves all <see cref="ConsolidationCategory"/> objects where the IsAirEntity property is true.
        /// </summary>
        public static RdbQuery GetAirExportConsolidationCategories()
        {
            return new RdbQuery(typeof(ConsolidationCategory), ConsolidationCategoryDataRow.IsAirEntityColumn, EntityQueryOp.EQ, true);
        }

        /// <summary>
        /// Returns an RdbQuery that retrieves all <see cref="ConsolidationCategory"/> objects where the IsOceanEntity property is true.
        /// </summary>
        public static RdbQuery GetOceanExportConsolidationCategories()
        {
            return new RdbQuery(typeof(ConsolidationCategory), ConsolidationCategoryDataRow.IsOceanEntityColumn, EntityQueryOp.EQ, true);
        }

        /// <summary>
        /// Returns an RdbQuery that retrieves all <see cref="ConsolidationCategory"/> objects where the IsOceanEntity and IsAirEntity properties are false.
        /// </summary>
        public static RdbQuery GetRoadExportConsolidationCategories()
        {
            var query = new RdbQuery(typeof(ConsolidationCategory));
            query.AddClause(ConsolidationCategoryDataRow.IsOceanEntityColumn, EntityQueryOp.EQ, false);
            query.AddClause(ConsolidationCategoryDataRow.IsAirEntityColumn, EntityQueryOp.EQ, false);
            return query;
        }

        /// <summary>
        /// Returns an RdbQuery that retrieves all <see cref="ConsolidationCategory"/> objects where the IsOceanEntity and IsAirEntity properties are false.
        /// </summary>
        public static RdbQuery GetRoadImportConsolidationCategories()
        {
            var query = new RdbQuery(typeof(ConsolidationCategory));
            query.AddClause(ConsolidationCategoryDataRow.IsOceanEntityColumn, EntityQueryOp.EQ, false);
            query.AddClause(ConsolidationCategoryDataRow.IsAirEntityColumn, EntityQueryOp.EQ, false);
            return query;
        }
        #endregion
    }
}
