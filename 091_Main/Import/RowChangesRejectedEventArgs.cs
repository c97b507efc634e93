/*
 * Carries a message, the affected DataRow and the exception for handlers of rejected row changes;
 * the constructor sets all three, and they remain settable.
 */
using System;
using System.Data;

namespace CYRETIX.Sequoia.ReferenceDataDeploy.Import
{
    public class RowChangesRejectedEventArgs : EventArgs
    {
        public string Message { get; set; }
        public DataRow DataRow { get; set; }
        public Exception Exception { get; set; }

        public RowChangesRejectedEventArgs(string message, DataRow dataRow, Exception exception)
        {
            Message = message;
            DataRow = dataRow;
            Exception = exception;
        }
    }
}
