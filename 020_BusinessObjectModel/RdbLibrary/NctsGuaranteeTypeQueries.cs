/*
 * Builds queries over NctsGuaranteeType. One has no clause and returns every row; the other keeps
 * only rows whose guarantee type code equals the given string.
 */
using FensaFen.Persistence.Rdb;
using FensaFen.Persistence;

namespace CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary
{
    public static class NctsGuaranteeTypeQueries
    {
        public static RdbQuery NctsGuaranteeTypeLookupQuery()
        {
            var query = new RdbQuery(typeof(NctsGuaranteeType));
            return query;
        }

        public static RdbQuery NctsGuaranteeTypeLookupQueryByType(string type)
        {
            var query = new RdbQuery(typeof(NctsGuaranteeType), NctsGuaranteeTypeDataRow.NctsGuaranteeTypeCodeEntityColumn, EntityQueryOp.EQ, type);
            return query;
        }
    }
}
