/*
 * Exception for direct data access failures; one constructor builds a message naming the
 * operation, the table and the key of the missing record.
 */
using System;

namespace CYRETIX.Sequoia.DirectDataAccess
{
    public class DdaException: Exception
    {
        public DdaException(String message)
            : base(message)
        {
        }

        public DdaException(String tableName, Object primaryKey, String operation)
            : base(String.Format("{0} on table '{1}' was not successul because record '{2}' does not exist", operation, tableName, primaryKey))
        { 
        }
    }
}
