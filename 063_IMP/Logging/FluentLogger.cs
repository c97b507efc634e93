using System;
using System.Linq.Expressions;
using Common.Logging;

namespace CYRETIX.Common.Logging
{
    [System.Diagnostics.DebuggerStepThrough]
    public partial class FluentLogger
    {
        private readonly ILog m_Logger;

        #region Properties

        /// <summary>
        ///   Indicates if the <see cref = "ILoggingService"/> instance is enabled for <see cref = "TraceLevel" /> level events.
        /// </summary>
        protected bool IsTraceEnabled
        {
            get { return m_Logger.IsTraceEnabled; }
        }

        /// <summary>
        ///   Indicates if the <see cref = "ILoggingService"/> instance is enabled for <see cref = "DebugLevel" /> level events.
        /// </summary>
        protected bool IsDebugEnabled
        {
            get { return m_Logger.IsDebugEnabled; }
        }

        /// <summary>
        ///   Indicates if the <see cref = "ILoggingService"/> instance is enabled for <see cref = "ErrorLevel" /> level events.
        /// </summary>
        protected bool IsErrorEnabled
        {
            get { return m_Logger.IsErrorEnabled; }
        }

        /// <summary>
        ///   Indicates if the <see cref = "ILoggingService"/> instance is enabled for <see cref = "FatalLevel" /> level events.
        /// </summary>
        protected bool IsFatalEnabled
        {
            get { return m_Logger.IsFatalEnabled; }
        }

        /// <summary>
        ///   Indicates if the <see cref = "ILoggingService"/> instance is enabled for <see cref = "InfoLevel" /> level events.
        /// </summary>
        protected bool IsInfoEnabled
        {
            get { return m_Logger.IsInfoEnabled; }
        }

        /// <summary>
        ///   Indicates if the <see cref = "ILoggingService"/> instance is enabled for <see cref = "WarnLevel" /> level events.
        /// </summary>
        protected bool IsWarnEnabled
        {
            get { return m_Logger.IsWarnEnabled; }
        }

        #endregion

        public FluentLogger(ILog logger)
        {
            m_Logger = logger;
        }
        #region Methods

        public void Trace(Expression<System.Action<IFluentLoggingMessage>> expr)
        {
            DoLogging(LoggingLevel.Trace, IsTraceEnabled, expr);
        }


        public void Debug(Expression<System.Action<IFluentLoggingMessage>> expr)
        {
            DoLogging(LoggingLevel.Debug, IsDebugEnabled, expr);
        }

        public void Info(Expression<System.Action<IFluentLoggingMessage>> expr)
        {
            DoLogging(LoggingLevel.Info, IsInfoEnabled, expr);
        }

        public void Warn(Expression<System.Action<IFluentLoggingMessage>> expr)
        {
            DoLogging(LoggingLevel.Warn, IsWarnEnabled, expr);
        }

        public void Error(Expression<System.Action<IFluentLoggingMessage>> expr)
        {
            DoLogging(LoggingLevel.Error, IsErrorEnabled, expr);
        }

        public void Fatal(Expression<System.Action<IFluentLoggingMessage>> expr)
        {
            DoLogging(LoggingLevel.Fatal, IsFatalEnabled, expr);
        }

        private void DoLogging(LoggingLevel level, bool enabled, Expression<System.Action<IFluentLoggingMessage>> expr)
        {
            if (!enabled)
            {
                return;
            }

            //Make the expression a compiled executable, and then invoke it
            System.Action<IFluentLoggingMessage> lambda = expr.Compile();
            FluentLoggingInfo info = new FluentLoggingInfo 
                                    {
                                        LoggingLevel = level,
                                        Logger = m_Logger
                                    };

            FluentLoggingBuilder builder = new FluentLoggingBuilder(info);
            lambda.Invoke(builder);


            if (ValidateContext(info))
            {
                WriteToLog(info);
            }
        }

        private bool ValidateContext(FluentLoggingInfo context)
        {
            if (string.IsNullOrEmpty(context.MessageToLog))
            {
                return false;
            }

            return true;
        }
        #endregion
    }
}
