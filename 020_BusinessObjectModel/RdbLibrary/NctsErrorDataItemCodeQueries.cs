using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;

namespace CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary
{
    public static class NctsErrorDataItemCodeQueries
    {
        /// <summary>
        /// Gets the NCTS error data item with the specified code.
        /// </summary>
        /// <param name="code">The code.</param>
        /// <returns></returns>
        public static RdbQuery GetNctsErrorDataItemCodeByCode(string code)
        {
            return new RdbQuery(typeof (NctsErrorDataItemCode), NctsErrorDataItemCodeDataRow.CodeEntityColumn,
                                EntityQueryOp.EQ, code);
        }
    }
}
