using System.Linq.Expressions;
using FensaFen.Persistence.Rdb;
using FensaFen.Persistence;

namespace CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary
{
    /// <summary>
    ///  Represent all defined static queries related to Status of Export Entry. 
    ///  No business logic is allowed to run in this function. 
    ///  Each function takes certain user inputs, and produces a query 
    ///  which will be executed in methods in BO classes.
    /// </summary>
    public static class StatusOfExportEntryQueries
    {
        public static RdbQuery GetStatusOfExportEntryFromCode(string code)
        {
            return new RdbQuery(typeof (StatusOfExportEntry), EntityPropertyDescriptors.StatusOfExportEntry.Code.Name,
                                EntityQueryOp.EQ, code);
        }

    }
}
