using FensaFen.Persistence.Rdb;
using FensaFen.Persistence;
using System.Data.SqlClient;


namespace CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary
{
    public static class OceanCarrierQueries
    {
        /// <summary>
        /// Get all Ocean Carriers in the system.
        /// </summary>
        /// <returns>RdbQuery instance.</returns>
        public static RdbQuery GetAllOceanCarriers()
        {
            return new RdbQuery(typeof(OceanCarrier), OceanCarrierDataRow.IsActiveEntityColumn, FensaFen.Persistence.EntityQueryOp.EQ, true);
        }

        /// <summary>
        /// Get all Ocean Carriers in the system with addresses
        /// </summary>
        /// <returns>RdbQuery instance.</returns>
        public static RdbQuery GetAllOceanCarriersWithAddresses()
        {
            return GetAllOceanCarriers();
        }

        /// <summary>
        /// Get all ocean carriers with addresses and users.
        /// </summary>
        /// <returns></returns>
        public static RdbQuery GetAllOceanCarriersWithAddressesAndUsers()
        {
            RdbQuery defaultQuery = GetAllOceanCarriersWithAddresses();
            defaultQuery.AddSpan(EntityRelations.OceanCarrier_CreatedBy);
            defaultQuery.AddSpan(EntityRelations.OceanCarrier_ModifiedBy);
            defaultQuery.AddClause(EntityPropertyDescriptors.OceanCarrier.IsActive.Name, EntityQueryOp.EQ, true);

            return defaultQuery;
        }

        /// <summary>
        /// Get ocean carrier by ocean carrier code.
        /// </summary>
        /// <param name="oceanCarrierCode">Code of ocean carrier.</param>
        /// <returns>RdbQuery instance.</returns>
        public static RdbQuery GetOceanCarrierFromCode(string oceanCarrierCode)
        {
            RdbQuery defaultQuery = GetAllOceanCarriers();
            defaultQuery.AddClause(EntityPropertyDescriptors.OceanCarrier.Code.Name, EntityQueryOp.EQ, oceanCarrierCode);

            return defaultQuery;
        }
    }
}
