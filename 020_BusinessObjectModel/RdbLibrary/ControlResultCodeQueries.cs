/*
 * Builds a query for ControlResultCode rows whose code column equals the given code string.
 */
namespace CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary
{
    using FensaFen.Persistence;
    using FensaFen.Persistence.Rdb;

    public static class ControlResultCodeQueries
    {
        public static RdbQuery GetControlResultCodeByCode(string code)
        {
            return new RdbQuery(
                typeof(ControlResultCode), ControlResultCodeDataRow.CodeEntityColumn, EntityQueryOp.EQ, code);
        }
    }
}
