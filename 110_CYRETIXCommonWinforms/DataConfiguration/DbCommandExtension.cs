/*
 * Adds a named parameter to a command, creating it through the command's own CreateParameter so
 * the parameter object comes from the same provider.
 */
using System.Data.Common;

namespace CYRETIX.Common.Winforms.DataConfiguration
{
    public static class DbCommandExtension
    {
        public static void AddParameter(this DbCommand command, string name, object value)
        {
            var parameter = command.CreateParameter();
            parameter.ParameterName = name;
            parameter.Value = value;

            command.Parameters.Add(parameter);
        }
    }
}
