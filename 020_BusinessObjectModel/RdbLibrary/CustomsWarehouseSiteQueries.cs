namespace CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary
{
    using FensaFen.Persistence;
    using FensaFen.Persistence.Rdb;

    public static class CustomsWarehouseSiteQueries
    {
        #region Public Methods

        /// <summary>
        /// Returns a query for everything on the Customs Warehouse Site table.
        /// </summary>
        /// <param name="authorisation">
        /// The authorisation to check against.
        /// </param>
        /// <returns>
        /// Returns an <see cref="RdbQuery"/>. 
        /// </returns>
        public static RdbQuery GetAllCustomsWarehouseSitesQuery(string authorisation)
        {
            var queryToExecute = new RdbQuery(typeof(CustomsWarehouseSite));
            queryToExecute.AddSubquery(EntityRelations.CustomsWarehouseAuthorisation_CustomsWarehouseSite)
                .AddClause(
                    CustomsWarehouseAuthorisationDataRow.WarehouseAuthorisationEntityColumn, EntityQueryOp.EQ, authorisation);

            queryToExecute.AddOrderBy(CustomsWarehouseSiteDataRow.ShortCodeEntityColumn, System.ComponentModel.ListSortDirection.Ascending);
            return queryToExecute;
        }

        /// <summary>
        /// Returns a query to select a customs warehouse site with a particular short code.
        /// </summary>
        /// <param name="warehouseAuthorisation">
        /// The warehouse authorisation to check against.
        /// </param>
        /// <param name="shortCode">
        /// The short code to check against. 
        /// </param>
        /// <returns>
        /// Returns an <see cref="RdbQuery"/>. 
        /// </returns>
        public static RdbQuery GetCustomsWarehouseSiteFromShortCode(string warehouseAuthorisation, string shortCode)
        {
            var queryToExecute = new RdbQuery(
                typeof(CustomsWarehouseSite), CustomsWarehouseSiteDataRow.ShortCodeEntityColumn, EntityQueryOp.EQ, shortCode);
            queryToExecute.AddSubquery(EntityRelations.CustomsWarehouseAuthorisation_CustomsWarehouseSite)
               .AddClause(
                   CustomsWarehouseAuthorisationDataRow.WarehouseAuthorisationEntityColumn, EntityQueryOp.EQ, warehouseAuthorisation);

            return queryToExecute;
        }

        #endregion
    }
}
