using System;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;

namespace CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary
{
    /// <summary>
    /// Queries to help pull back a collection of QUASALIX supervising office entities.
    /// </summary>
    public static class QuasalixSupervisingOfficeQueries
    {
        /// <summary>
        /// Gets a collection of supervising offices with a matching name.
        /// </summary>
        /// <param name="name">The name.</param>
        /// <returns></returns>
        public static RdbQuery GetSupervisingOfficeByName(string name)
        {
            var query = new RdbQuery(typeof(QuasalixSupervisingOffice), QuasalixSupervisingOfficeDataRow.NameEntityColumn,
                                     EntityQueryOp.EQ, name);
            return query;
        }

        /// <summary>
        /// Gets a collection of supervising offices with a matching name and post code.
        /// </summary>
        /// <param name="name">The name.</param>
        /// <param name="postCode">Name of the post code.</param>
        /// <returns></returns>
        public static RdbQuery GetSupervisingOfficeByNameAndPostCode(string name, string postCode)
        {
            var query = GetSupervisingOfficeByName(name);
            query.AddClause(QuasalixSupervisingOfficeDataRow.PostCodeEntityColumn, EntityQueryOp.EQ, postCode);
            return query;
        }
    
        /// <summary>
        /// Find all QUASALIX supervising offices that match one that is provided by using the search hash.
        /// </summary>
        /// <param name="spoffToMatch">The supervising office to find all matching supervising offices to.</param>
        /// <returns></returns>
        public static RdbQuery FindMatchingSupervisingOffice(QuasalixSupervisingOffice spoffToMatch)
        {
            var query = new RdbQuery(typeof(QuasalixSupervisingOffice), QuasalixSupervisingOfficeDataRow.SearchHashEntityColumn,
                                     EntityQueryOp.EQ, spoffToMatch.SearchHash);
            query.AddClause(QuasalixSupervisingOfficeDataRow.QuasalixSupervisingOfficeIDEntityColumn, EntityQueryOp.NE, spoffToMatch.QuasalixSupervisingOfficeID);
            return query;
        }

        /// <summary>
        /// Gets the supervising office with a matching primary key value.
        /// </summary>
        /// <param name="primaryKeyValue">The primary key value.</param>
        /// <returns></returns>
        public static RdbQuery GetSupervisingOfficeById(Guid primaryKeyValue)
        {
            return new RdbQuery(typeof(QuasalixSupervisingOffice),QuasalixSupervisingOfficeDataRow.QuasalixSupervisingOfficeIDEntityColumn,
                EntityQueryOp.EQ, primaryKeyValue);

        }
        
        /// <summary>
        /// Gets a query to pull back all QUASALIX supervising offices.
        /// </summary>
        /// <returns></returns>
        public static RdbQuery GetAllQuasalixSupervisingOffices()
        {
            return new RdbQuery(typeof (QuasalixSupervisingOffice));
        }
    }
}
