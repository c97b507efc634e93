/*
 * Plain record of one logged service call. TransactionLogFactory fills the request half when the
 * call starts and the response half later, on the same object.
 */
using System;
using System.Data.SqlTypes;

namespace CYRETIX.Sequoia.Api.MessageLogging
{
    public class TransactionLog
    {
        public Guid ApiTransactionLogId { get; set; }

        public Guid CorrelationId { get; set; }

        public string OperationName { get; set; }

        public string RequestType { get; set; }

        public string RequestXml { get; set; }

        public DateTime RequestDateTime { get; set; }

        public string ResponseType { get; set; }

        public string ResponseXml { get; set; }

        /// <summary>
        /// Stays null until the response half has been populated.
        /// </summary>
        public DateTime? ResponseDateTime { get; set; }
    }
}
