/*
 * Defines the logging contract used across the code. It has six levels, and each level offers a
 * plain message, a message with an exception, and format-string variants. The Is…Enabled flags let
 * callers skip building costly messages. A further overload per level takes a lambda that builds
 * the message through IFluentLoggingMessage, as MetaReader does with x.Message(...).
 */
using System;
using System.Linq.Expressions;

namespace CYRETIX.Common.Logging
{
    /// <summary>
    /// The logging service that the parts log through; <see cref="LoggingService"/> implements it on top of Common.Logging.
    /// </summary>
    public interface ILoggingService
    {
        /// <summary>
        /// Check these before composing an expensive message, so the work is skipped when the level
        /// is off.
        /// </summary>
        bool IsTraceEnabled { get; }
        bool IsDebugEnabled { get; }
        bool IsErrorEnabled { get; }
        bool IsFatalEnabled { get; }
        bool IsInfoEnabled { get; }
        bool IsWarnEnabled { get; }

        void Trace(object message);
        void Trace(object message, Exception exception);
        void TraceFormat(string format, params object[] args);
        /// <summary>
        /// The exception comes before the params array, so it is never swallowed as one of the
        /// format arguments.
        /// </summary>
        void TraceFormat(string format, Exception exception, params object[] args);

        void Debug(object message);
        void Debug(object message, Exception exception);
        void DebugFormat(string format, params object[] args);
        void DebugFormat(string format, Exception exception, params object[] args);

        void Error(object message);
        void Error(object message, Exception exception);
        void ErrorFormat(string format, params object[] args);
        void ErrorFormat(string format, Exception exception, params object[] args);

        void Fatal(object message);
        void Fatal(object message, Exception exception);
        void FatalFormat(string format, params object[] args);
        void FatalFormat(string format, Exception exception, params object[] args);

        void Info(object message);
        void Info(object message, Exception exception);
        void InfoFormat(string format, params object[] args);
        void InfoFormat(string format, Exception exception, params object[] args);

        void Warn(object message);
        void Warn(object message, Exception exception);
        void WarnFormat(string format, params object[] args);
        void WarnFormat(string format, Exception exception, params object[] args);

        /// <summary>
        /// The parameter is an expression tree, not a delegate, so the implementation receives the
        /// lambda as data and must compile or inspect it to obtain the message.
        /// </summary>
        void Trace(Expression<Action<IFluentLoggingMessage>> expr);
        void Debug(Expression<Action<IFluentLoggingMessage>> expr);
        void Info(Expression<Action<IFluentLoggingMessage>> expr);
        void Warn(Expression<Action<IFluentLoggingMessage>> expr);
        void Error(Expression<Action<IFluentLoggingMessage>> expr);
        void Fatal(Expression<Action<IFluentLoggingMessage>> expr);
    }
}
