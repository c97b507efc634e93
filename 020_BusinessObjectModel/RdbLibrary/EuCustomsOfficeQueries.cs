using FensaFen.Persistence.Rdb;
using FensaFen.Persistence;
using System.Data.SqlClient;


namespace CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary
{
    /// <summary>
    /// This class contains all the queries relating to the EuCustomsOffice Entity
    /// Basic logic is setup, the where clauses are not included in these, but in the wrapper methods below.
    /// Uses dynamic queries wherever possible to prevent breaking name changes.
    /// Queries are only returned so that the framework can define paging and sorting options respectively.
    /// </summary>
    public static class EuCustomsOfficeQueries
    {
        /// <summary>
        /// Get all EuCustomsOffices in the system.
        /// </summary>
        /// <returns>RdbQuery instance. You can customize this further if required.</returns>
        public static RdbQuery GetAllEuCustomsOffices()
        {
            return new RdbQuery(typeof(EuCustomsOffice), EntityPropertyDescriptors.EuCustomsOffice.IsActive.Name, EntityQueryOp.EQ, true);
        }

        /// <summary>
        /// Get all EuCustomsOffices in the system with addresses
        /// </summary>
        /// <returns>RdbQuery instance.</returns>
        public static RdbQuery GetAllEuCustomsOfficesWithAddresses()
        {
            return GetAllEuCustomsOffices();
        }

        /// <summary>
        /// Get a EuCustomsOffice by its CustomsOfficeReference. Used to restore selected value when grid is reloaded.
        /// </summary>
        /// <param name="officeReference">CustomsOfficeReference</param>
        /// <returns></returns>
        public static RdbQuery GetEuCustomsOfficeByOfficeReference(string officeReference)
        {
            return new RdbQuery(typeof (EuCustomsOffice),
                                EntityPropertyDescriptors.EuCustomsOffice.CustomsOfficeReference.Name,
                                EntityQueryOp.EQ, officeReference);
        }
    }
}
