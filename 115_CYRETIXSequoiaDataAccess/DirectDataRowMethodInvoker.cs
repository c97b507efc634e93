/*
 * Sets a value on a direct data row by finding, via reflection, a public method of the given
 * interface type by name and parameter type and invoking it with that value. It lets name/value
 * pairs from a dictionary be applied without a setter call per field.
 */
using System;
using System.Linq;
using CYRETIX.Common.Logging;
using System.Reflection;
using CYRETIX.Sequoia.DirectDataAccess;

namespace CYRETIX.Sequoia.DataAccess
{
    public class DirectDataRowMethodInvoker
    {
        private readonly IDirectDataRow m_DataRow;
        
        private readonly Type m_Type;

        private static readonly ILoggingService Logger =
            new LoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        public DirectDataRowMethodInvoker(IDirectDataRow dataRow, Type type)
        {
            m_DataRow = dataRow;
            m_Type = type;
        }

        /// <summary>
        /// Matching is exact: the value's runtime type must equal the first parameter type, or its
        /// underlying type if that parameter is Nullable&lt;T&gt;; an int value matches int or int?
        /// but not long.
        /// </summary>
        public void SetMethodValue(string methodName, Object value)
        {
            Logger.TraceFormat("Setting method:[{0}] to value:[{1}]", methodName,value);

            MethodInfo methodInfo = null;

            //Support nullable method types. Inefficient, but more readable/maintainable.
            if (value == null)
                methodInfo = m_Type.GetMethods().FirstOrDefault(method => method.Name == methodName && IsNullable(method.GetParameters().First().ParameterType));
            else
            {
                methodInfo = m_Type.GetMethods().FirstOrDefault(method =>
                    method.Name == methodName &&
                    (
                        (IsNullable(method.GetParameters().First().ParameterType) && method.GetParameters().First().ParameterType.GetGenericArguments().First() == value.GetType()) 
                        || (!IsNullable(method.GetParameters().First().ParameterType) && (method.GetParameters().First().ParameterType == value.GetType()))
                    ));
            }
            // No match raises NullReferenceException, logged before being thrown.
            if (methodInfo == null)
            {
                var ex = new NullReferenceException(
                    String.Format("Could not find method:[{0}] on type:[{1}] with a parameter type of:[{2}]", methodName, m_Type.DeclaringType, value == null ? null : value.GetType()));
                Logger.ErrorFormat("Could not find method:[{0}] on type:[{1}]", ex, methodName, m_Type.DeclaringType);
                throw ex;
            }

            methodInfo.Invoke(m_DataRow, new[] { value });

            Logger.TraceFormat("Value has been set on method:[{0}]", methodName);
        }

        private bool IsNullable(Type type)
        {
            return type.IsGenericType && type.GetGenericTypeDefinition() == typeof(Nullable<>);
        }
    }
}
