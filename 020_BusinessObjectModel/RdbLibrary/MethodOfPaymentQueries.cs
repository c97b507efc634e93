using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using CYRETIX.Sequoia.BusinessObjectModel.Validation;
             
namespace CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary {
    // ****** Static class used to store all named queries for the MethodOfPayment Entity. ******
    public static class MethodOfPaymentQueries {

        /// <summary>
        /// Creates an RdbQuery that can be used to return MethodOfPayment entities.
        /// </summary>
        /// <returns>The RdbQuery instance to use when executing the RetrieveTransportChargesMethodsOfPayment query.</returns>
        public static RdbQuery GetTransportChargesMethodsOfPayment() {
            // Create the RdbQuery instance using the type of the MethodOfPayment entity.
            var query = new RdbQuery(typeof(MethodOfPayment));

            return query;
        }

        /// <summary>
        /// Creates an RdbQuery that can be used to return MethodOfPayment entities.
        /// </summary>
        /// <returns>The RdbQuery instance to use when executing the RetrieveTransportChargesMethodsOfPaymentbyCode query.</returns>
        public static RdbQuery GetTransportChargesMethodsOfPaymentbyCode(string codeToLookup) {
            // Create the RdbQuery instance using the type of the MethodOfPayment entity,
            // and supply the query criterias and sort (order by) criterias.
            return new RdbQuery(typeof(MethodOfPayment), MethodOfPaymentDataRow.CodeEntityColumn, EntityQueryOp.EQ, codeToLookup);
        }

    }
}
