using System;
using System.Linq.Expressions;
using CYRETIX.Common;
using FensaFen.Persistence.Rdb;
using FensaFen.Persistence;

namespace CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary
{
    /// <summary>
    ///  Represent all defined static queries related to Report. 
    ///  No business logic is allowed to run in this function. 
    ///  Each function takes certain user inputs, and produces a query 
    ///  which will be executed in methods in BO classes.
    /// </summary>
    public static class ReportTypeQueries
    {
        /// <summary>
        /// Create query to get Report Type by Code
        /// </summary>
        /// <param name="reportCode"></param>
        /// <returns></returns>
        public static RdbQuery GetReportTypeByCode(string reportCode)
        {
            return new RdbQuery(typeof(ReportType), Utilities.GetMemberName<ReportType>(x => x.Code), EntityQueryOp.EQ, reportCode);
        }
    }
}
