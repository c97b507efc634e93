/*
 * Runs an IronPython expression with two named input variables and returns its value as a
 * caller-chosen type. One Python engine is created on first use and kept by the helper; each run
 * gets a fresh scope, so variables from earlier runs do not carry over. ServiceLocator hands out a
 * single shared helper, created on first request.
 */
using System;
using Microsoft.Scripting;
using Microsoft.Scripting.Hosting;
using IronPython.Hosting;

namespace CYRETIX.Sequoia.Common
{
    public class ScriptHelper : IScriptHelper
    {
        private ScriptEngine m_Engine;

        public TDataType ExecuteScript<TDataType>(string script, object parameter1, string parameter1Name, object parameter2, string parameter2Name)
        {
            object returnValue = ExecuteScriptTwoParameters(script, parameter1, parameter1Name, parameter2, parameter2Name);
            // The is test rejects a null result and does not convert: a value boxed as int fails
            // when TDataType is long.
            if (!(returnValue is TDataType))
                throw new InvalidOperationException("The script returned the wrong data type");
            return (TDataType) returnValue;
        }

        private object ExecuteScriptTwoParameters(string script, object parameter1, string parameter1Name,
                                                  object parameter2, string parameter2Name)
        {
            // Expression kind means the script must be a single expression whose value becomes the
            // result.
            ScriptSource source = Engine.CreateScriptSourceFromString(script, SourceCodeKind.Expression);
            ScriptScope scope = Engine.CreateScope();
            scope.SetVariable(parameter1Name, parameter1);
            scope.SetVariable(parameter2Name, parameter2);
            object result = source.Execute(scope);
            return result;
        }

        internal ScriptHelper()
        {
        }

        private ScriptEngine Engine
        {
            get
            {
                if (m_Engine == null)
                {
                    m_Engine = Python.CreateEngine();
                }
                return m_Engine;
            }
        }
    }
    public static class ServiceLocator
    {
        private static ScriptHelper m_ScriptHelper;
        public static IScriptHelper ScriptHelper
        {
            get
            {
                if (m_ScriptHelper == null)
                {
                    m_ScriptHelper = new ScriptHelper();
                }
                return m_ScriptHelper;
            }
        }
    }
}
