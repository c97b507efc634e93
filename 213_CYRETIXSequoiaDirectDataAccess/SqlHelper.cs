/*
 * Extension methods that add a named parameter to a command and choose the placeholder text for a
 * column, positional "?" for OleDb and "@column" otherwise.
 */
using System;
using System.Data.Common;

namespace CYRETIX.Sequoia.DirectDataAccess
{
    internal static class SqlHelper
    {
        internal static void AddParameterWithValue(this DbCommand command, Object value, String parameterName)
        {
            DbParameter parameter = command.CreateParameter();
            // The "@" prefix matches the text that GetProviderSpecificParameterText returns for
            // providers other than OleDb.
            parameter.ParameterName = String.Format("@{0}", parameterName);
            parameter.Value = value;
            command.Parameters.Add(parameter);
        }

        internal static String GetProviderSpecificParameterText(this DbCommand command, String columnName)
        {
            if (command is System.Data.OleDb.OleDbCommand)
                return "?";
            else
                return "@" + columnName;
        }
        
    }
}
