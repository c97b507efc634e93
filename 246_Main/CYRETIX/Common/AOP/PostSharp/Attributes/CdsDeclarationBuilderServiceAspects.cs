// Written for the build: the logging aspects that 057's CDS declaration builders are marked with and that no file held
// (CYRETIX.Common.AOP, the AOP library of CYRETIX.Common, is not in the source). PostSharp is not woven here
// (stubs/PostSharp): an aspect runs only when code hands it an args object.
using System;
using System.Linq;
using CYRETIX.Common.AOP.Logging.Aspects;
using CYRETIX.Common.Logging;
using PostSharp.Aspects;

namespace CYRETIX.Common.AOP.PostSharp.Attributes
{
    /// <summary>The level at which <see cref="LogCallsAttribute"/> logs.</summary>
    public enum LogPriority
    {
        Trace,
        Debug,
        Info,
        Warn,
        Error
    }

    /// <summary>Turns the arguments of a method call into the message that <see cref="LogCallsAttribute"/> logs.</summary>
    public abstract class LogMessageTransformer
    {
        public abstract string Transform(MethodExecutionArgs args);
    }

    /// <summary>Logs the entry and exit of the methods it marks (not those marked <see cref="NoLogAttribute"/>) at
    /// <see cref="PreferredLogLevel"/>, with the messages that the transformer types given make.</summary>
    [Serializable]
    public class LogCallsAttribute : OnMethodBoundaryAspect
    {
        public LogPriority PreferredLogLevel { get; set; } = LogPriority.Trace;

        public Type LogEntryTransformerType { get; set; }

        public Type LogExitTransformerType { get; set; }

        public override void OnEntry(MethodExecutionArgs args)
        {
            Log(args, LogEntryTransformerType, "Entering: [{0}]");
        }

        public override void OnExit(MethodExecutionArgs args)
        {
            Log(args, LogExitTransformerType, "Exiting: [{0}]");
        }

        private void Log(MethodExecutionArgs args, Type transformerType, string defaultFormat)
        {
            if (args.Method == null || args.Method.IsDefined(typeof(NoLogAttribute), true))
            {
                return;
            }

            var message = transformerType == null
                ? string.Format(defaultFormat, args.Method)
                : ((LogMessageTransformer)Activator.CreateInstance(transformerType)).Transform(args);
            var logger = new LoggerFactory().GetLoggingService(args.Method.DeclaringType);
            switch (PreferredLogLevel)
            {
                case LogPriority.Trace: logger.Trace(message); break;
                case LogPriority.Debug: logger.Debug(message); break;
                case LogPriority.Info: logger.Info(message); break;
                case LogPriority.Warn: logger.Warn(message); break;
                default: logger.Error(message); break;
            }
        }
    }
}

namespace CYRETIX.Common.AOP.Logging.Aspects
{
    /// <summary>Keeps the member it marks out of a type-wide logging aspect.</summary>
    [AttributeUsage(AttributeTargets.All)]
    public class NoLogAttribute : Attribute
    {
    }
}

namespace CYRETIX.Sequoia.Common.AopPatterns.Logging
{
    using CYRETIX.Common.AOP.PostSharp.Attributes;

    /// <summary>The entry message of <see cref="LogCallsAttribute"/>: the method and the arguments it was called with.</summary>
    public class XLogEntryTransfomer : LogMessageTransformer
    {
        public override string Transform(MethodExecutionArgs args)
        {
            return string.Format("Entering: [{0}.{1}({2})]", args.Method.DeclaringType?.Name, args.Method.Name,
                string.Join(", ", ((System.Collections.Generic.IEnumerable<object>)args.Arguments ?? Enumerable.Empty<object>()).Select(a => a == null ? "null" : a.ToString())));
        }
    }

    /// <summary>The exit message of <see cref="LogCallsAttribute"/>: the method and what it returned.</summary>
    public class XLogExitTransformer : LogMessageTransformer
    {
        public override string Transform(MethodExecutionArgs args)
        {
            return string.Format("Exiting: [{0}.{1}] returned [{2}]", args.Method.DeclaringType?.Name, args.Method.Name,
                args.ReturnValue ?? "null");
        }
    }
}
