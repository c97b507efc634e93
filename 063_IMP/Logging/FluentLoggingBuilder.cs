/*
 * Fills a shared FluentLoggingInfo in fluent style: Message sets the text to log and returns the
 * same builder, so Exception can be chained to attach an exception. Null or empty input leaves the
 * matching context field as it was.
 */
using System;
using System.Diagnostics;
using System.Linq;

namespace CYRETIX.Common.Logging
{
    internal class FluentLoggingBuilder : IFluentLoggingMessage, IFluentLoggingExceptionDetail
    {
        #region Properites

        private readonly FluentLoggingInfo m_Context;
        #endregion

        #region Constructor

        public FluentLoggingBuilder(FluentLoggingInfo context)
        {
            m_Context = context;
        }
        #endregion

        #region Methods

        [DebuggerStepThrough]
        public IFluentLoggingExceptionDetail Message(string message, params object[] format)
        {
            if (!string.IsNullOrEmpty(message))
            {
                // With no format arguments the message is stored unformatted, so braces in it are
                // not parsed.
                if (format == null || format.Length == 0)
                {
                    m_Context.MessageToLog = message;
                }
                else if (format.Any(x => x == null))
                {
                    //We could do further checking in here,
                    // but the end result is that the string is formatted
                    // with a NULL token in it's place.
                    object[] safeFormat = format.Select(x => x ?? "[NULL]").ToArray();
                    // Null arguments are shown as "[NULL]", e.g. Message("{0} of {1}", "a", null)
                    // stores "a of [NULL]".
                    m_Context.MessageToLog = string.Format(message, safeFormat);
                }
                else
                {
                    m_Context.MessageToLog = string.Format(message, format);
                }
            }
            return this;
        }


        [DebuggerStepThrough]
        public void Exception(Exception exception)
        {
            // A null exception leaves any earlier one in place.
            if (exception != null)
            {
                m_Context.ExceptionToLog = exception;
            }
        }

        #endregion
    }
}
