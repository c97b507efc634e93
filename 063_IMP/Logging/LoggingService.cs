using System;
using System.Diagnostics;
using System.Linq.Expressions;
using Common.Logging;
using Common.Logging.Simple;

namespace CYRETIX.Common.Logging
{
    /// <summary>
    /// Implements a logging service on top of Common.Logging.
    /// </summary>
    [Serializable]
    [DebuggerStepThrough]
    public class LoggingService : ILoggingService
    {
        #region Properties

        private readonly ILog m_Logger;

        /// <summary>
        ///   Indicates if the <see cref = "ILoggingService"/> instance is enabled for <see cref = "TraceLevel" /> level events.
        /// </summary>
        public bool IsTraceEnabled
        {
            get { return m_Logger.IsTraceEnabled; }
        }

        /// <summary>
        ///   Indicates if the <see cref = "ILoggingService"/> instance is enabled for <see cref = "DebugLevel" /> level events.
        /// </summary>
        public bool IsDebugEnabled
        {
            get { return m_Logger.IsDebugEnabled; }
        }

        /// <summary>
        ///   Indicates if the <see cref = "ILoggingService"/> instance is enabled for <see cref = "ErrorLevel" /> level events.
        /// </summary>
        public bool IsErrorEnabled
        {
            get { return m_Logger.IsErrorEnabled; }
        }

        /// <summary>
        ///   Indicates if the <see cref = "ILoggingService"/> instance is enabled for <see cref = "FatalLevel" /> level events.
        /// </summary>
        public bool IsFatalEnabled
        {
            get { return m_Logger.IsFatalEnabled; }
        }

        /// <summary>
        ///   Indicates if the <see cref = "ILoggingService"/> instance is enabled for <see cref = "InfoLevel" /> level events.
        /// </summary>
        public bool IsInfoEnabled
        {
            get { return m_Logger.IsInfoEnabled; }
        }

        /// <summary>
        ///   Indicates if the <see cref = "ILoggingService"/> instance is enabled for <see cref = "WarnLevel" /> level events.
        /// </summary>
        public bool IsWarnEnabled
        {
            get { return m_Logger.IsWarnEnabled; }
        }

        private FluentLogger m_FluentLogger;
        protected FluentLogger FluentLogger
        {
            get
            {
                if(m_FluentLogger == null)
                {
                    m_FluentLogger = new FluentLogger(m_Logger);
                }
                return m_FluentLogger;
            }
        }
        #endregion

        #region Constructors

        internal LoggingService(ILog logger)
        {
            m_Logger = logger;
        }

        public LoggingService(string name)
        {
            try
            {
                m_Logger = global::Common.Logging.LogManager.GetLogger(name);
            }
            catch (Exception exception)
            {
                System.Diagnostics.Trace.WriteLine(string.Format("An exception occured when initializing the logger {0}", exception));
                m_Logger = new NoOpLogger();
            }
        }

        public LoggingService(Type type)
        {
            try
            {
                m_Logger = global::Common.Logging.LogManager.GetLogger(type);
            }
            catch (Exception exception)
            {
                System.Diagnostics.Trace.WriteLine(string.Format("An exception occured when initializing the logger {0}", exception));
                m_Logger = new NoOpLogger();
            }
        }
        #endregion

        #region ILog Implementation


        /// <summary>
        ///   Writes the message and associated exception (if not null) to the Trace output.
        /// </summary>
        public void Trace(object message)
        {
            if (m_Logger != null && m_Logger.IsTraceEnabled)
            {
                m_Logger.Trace(message);
            }
        }

        /// <summary>
        ///   Writes the message and associated exception (if not null) to the Trace output.
        /// </summary>
        public void Trace(object message, Exception exception)
        {
            if (m_Logger != null && m_Logger.IsTraceEnabled)
            {
                m_Logger.Trace(message, exception);
            }
        }

        public void TraceFormat(string format, params object[] args)
        {
            if (m_Logger != null && m_Logger.IsTraceEnabled)
            {
                m_Logger.Trace(delegate(FormatMessageHandler a)
                               {
                                   a(format, args);
                               });
            }
        }

        public void TraceFormat(string format, Exception exception, params object[] args)
        {
            if (m_Logger != null && m_Logger.IsTraceEnabled)
            {
                m_Logger.Trace(delegate(FormatMessageHandler a)
                               {
                                   a(format, args);
                               }, exception);
            }
        }

        /// <summary>
        ///   Writes the message and associated exception (if not null) to the Debug output.
        /// </summary>
        public void Debug(object message)
        {
            if (m_Logger != null && m_Logger.IsDebugEnabled)
            {
                m_Logger.Debug(message);
            }
        }

        /// <summary>
        ///   Writes the message and associated exception (if not null) to the Debug output.
        /// </summary>
        public void Debug(object message, Exception exception)
        {
            if (m_Logger != null && m_Logger.IsDebugEnabled)
            {
                m_Logger.Debug(message, exception);
            }
        }

        public void DebugFormat(string format, params object[] args)
        {
            if (m_Logger != null && m_Logger.IsDebugEnabled)
            {
                m_Logger.Debug(delegate(FormatMessageHandler a)
                               {
                                   a(format, args);
                               });
            }
        }

        public void DebugFormat(string format, Exception exception, params object[] args)
        {
            if (m_Logger != null && m_Logger.IsDebugEnabled)
            {
                m_Logger.Debug(delegate(FormatMessageHandler a)
                               {
                                   a(format, args);
                               }, exception);
            }
        }

        /// <summary>
        ///   Writes the message and associated exception (if not null) to the Error output.
        /// </summary>
        public void Error(object message)
        {
            if (m_Logger != null && m_Logger.IsErrorEnabled)
            {
                m_Logger.Error(message);
            }
        }

        /// <summary>
        ///   Writes the message and associated exception (if not null) to the Error output.
        /// </summary>
        public void Error(object message, Exception exception)
        {
            if (m_Logger != null && m_Logger.IsErrorEnabled)
            {
                m_Logger.Error(message, exception);
            }
        }

        public void ErrorFormat(string format, params object[] args)
        {
            if (m_Logger != null && m_Logger.IsErrorEnabled)
            {
                m_Logger.Error(delegate(FormatMessageHandler a)
                               {
                                   a(format, args);
                               });
            }
        }

        public void ErrorFormat(string format, Exception exception, params object[] args)
        {
            if (m_Logger != null && m_Logger.IsErrorEnabled)
            {
                m_Logger.Error(delegate(FormatMessageHandler a)
                               {
                                   a(format, args);
                               }, exception);
            }
        }

        /// <summary>
        ///   Writes the message and associated exception (if not null) to the Fatal output.
        /// </summary>
        public void Fatal(object message)
        {
            if (m_Logger != null && m_Logger.IsFatalEnabled)
            {
                m_Logger.Fatal(message);
            }
        }

        /// <summary>
        ///   Writes the message and associated exception (if not null) to the Fatal output.
        /// </summary>
        public void Fatal(object message, Exception exception)
        {
            if (m_Logger != null && m_Logger.IsFatalEnabled)
            {
                m_Logger.Fatal(message, exception);
            }
        }

        public void FatalFormat(string format, params object[] args)
        {
            if (m_Logger != null && m_Logger.IsFatalEnabled)
            {
                m_Logger.Fatal(delegate(FormatMessageHandler a)
                               {
                                   a(format, args);
                               });
            }
        }

        public void FatalFormat(string format, Exception exception, params object[] args)
        {
            if (m_Logger != null && m_Logger.IsFatalEnabled)
            {
                m_Logger.Fatal(delegate(FormatMessageHandler a)
                               {
                                   a(format, args);
                               }, exception);
            }
        }

        /// <summary>
        ///   Writes the message and associated exception (if not null) to the Info output.
        /// </summary>
        public void Info(object message)
        {
            if (m_Logger != null && m_Logger.IsInfoEnabled)
            {
                m_Logger.Info(message);
            }
        }

        /// <summary>
        ///   Writes the message and associated exception (if not null) to the Info output.
        /// </summary>
        public void Info(object message, Exception exception)
        {
            if (m_Logger != null && m_Logger.IsInfoEnabled)
            {
                m_Logger.Info(message, exception);
            }
        }

        public void InfoFormat(string format, params object[] args)
        {
            if (m_Logger != null && m_Logger.IsInfoEnabled)
            {
                m_Logger.Info(delegate(FormatMessageHandler a)
                               {
                                   a(format, args);
                               });
            }
        }

        public void InfoFormat(string format, Exception exception, params object[] args)
        {
            if (m_Logger != null && m_Logger.IsInfoEnabled)
            {
                m_Logger.Info(delegate(FormatMessageHandler a)
                               {
                                   a(format, args);
                               }, exception);
            }
        }

        /// <summary>
        ///   Writes the message and associated exception (if not null) to the Warn output.
        /// </summary>
        public void Warn(object message)
        {
            if (m_Logger != null && m_Logger.IsWarnEnabled)
            {
                m_Logger.Warn(message);
            }
        }

        /// <summary>
        ///   Writes the message and associated exception (if not null) to the Warn output.
        /// </summary>
        public void Warn(object message, Exception exception)
        {
            if (m_Logger != null && m_Logger.IsWarnEnabled)
            {
                m_Logger.Warn(message, exception);
            }
        }

        public void WarnFormat(string format, params object[] args)
        {
            if (m_Logger != null && m_Logger.IsWarnEnabled)
            {
                m_Logger.Warn(delegate(FormatMessageHandler a)
                               {
                                   a(format, args);
                               });
            }
        }

        public void WarnFormat(string format, Exception exception, params object[] args)
        {
            if (m_Logger != null && m_Logger.IsWarnEnabled)
            {
                m_Logger.Warn(delegate(FormatMessageHandler a)
                               {
                                   a(format, args);
                               }, exception);
            }
        }
        #endregion

        #region Fluent Logging Implementation

        public void Trace(Expression<System.Action<IFluentLoggingMessage>> expr)
        {
           this.FluentLogger.Trace(expr);
        }


        public void Debug(Expression<System.Action<IFluentLoggingMessage>> expr)
        {
            FluentLogger.Debug(expr);
        }

        public void Info(Expression<System.Action<IFluentLoggingMessage>> expr)
        {
            FluentLogger.Info(expr);
        }

        public void Warn(Expression<System.Action<IFluentLoggingMessage>> expr)
        {
            FluentLogger.Warn(expr);
        }

        public void Error(Expression<System.Action<IFluentLoggingMessage>> expr)
        {
            FluentLogger.Error(expr);
        }

        public void Fatal(Expression<System.Action<IFluentLoggingMessage>> expr)
        {
           FluentLogger.Fatal(expr);
        }
        #endregion
    }
}
