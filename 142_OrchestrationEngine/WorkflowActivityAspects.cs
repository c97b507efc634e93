// Written for the build: the aspects that this part's activities and helpers are marked with and that no file held
// (their namespaces are named by no file either), under the names they use. The logging ones are 246's
// MethodBoundaryLoggingAttribute, the exception ones 246's ErrorHandlerAspectAttribute. PostSharp is not woven here
// (stubs/PostSharp): an aspect runs only when code hands it an args object.
using System;
using CYRETIX.Sequoia.Common.AopPatterns.Aspects;
using CYRETIX.Sequoia.Common.AopPatterns.ErrorHandling;
using PostSharp.Aspects;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities
{
    /// <summary>The order in which an enforced aspect runs beside others.</summary>
    public enum AspectPriority
    {
        Low,
        Medium,
        High
    }

    /// <summary>How much of the caller's context a shielded exception carries.</summary>
    public enum ShieldingLevel
    {
        None,
        AppendCallerContext
    }

    /// <summary>The log category an entry or exit is written under.</summary>
    public enum LogCategory
    {
        Trace,
        Debug,
        Information
    }

    /// <summary>Logs the entry, exit and unexpected exceptions of the method it marks.</summary>
    [Serializable]
    public class MethodExecutionAspectAttribute : MethodBoundaryLoggingAttribute { }

    /// <summary>Logs the entry, exit and unexpected exceptions of the method it marks.</summary>
    [Serializable]
    public class MethodInvocationLogAttribute : MethodBoundaryLoggingAttribute { }

    /// <summary>Logs the entry, exit and unexpected exceptions of the method it marks.</summary>
    [Serializable]
    public class TracingAttribute : MethodBoundaryLoggingAttribute { }

    /// <summary>Logs the entry, exit and unexpected exceptions of the method it marks.</summary>
    [Serializable]
    public class TraceAttribute : MethodBoundaryLoggingAttribute { }

    /// <summary>Logs the entry, exit and unexpected exceptions of the method it marks.</summary>
    [Serializable]
    public class TraceAspectAttribute : MethodBoundaryLoggingAttribute { }

    /// <summary>Logs the entry, exit and unexpected exceptions of the method it marks.</summary>
    [Serializable]
    public class LogAttribute : MethodBoundaryLoggingAttribute { }

    /// <summary>Logs the entry, exit and unexpected exceptions of the method it marks.</summary>
    [Serializable]
    public class TryCatchLogAttribute : MethodBoundaryLoggingAttribute { }

    /// <summary>Logs the entry, exit and unexpected exceptions of the method it marks.</summary>
    [Serializable]
    public class OnMethodScopeAttribute : MethodBoundaryLoggingAttribute { }

    /// <summary>Logs the entry, exit and unexpected exceptions of the method it marks.</summary>
    [Serializable]
    public class OnMethodBoundaryAspectAttribute : MethodBoundaryLoggingAttribute { }

    /// <summary>Logs the entry, exit and unexpected exceptions of the method it marks.</summary>
    [Serializable]
    public class LogWorkflowActivityAttribute : MethodBoundaryLoggingAttribute { }

    /// <summary>Logs the entry, exit and unexpected exceptions of the method it marks.</summary>
    [Serializable]
    public class EntryExitLogAttribute : MethodBoundaryLoggingAttribute { }

    /// <summary>Logs the entry, exit and unexpected exceptions of the method it marks, in the given order.</summary>
    [Serializable]
    public class EnforceMethodAspectAttribute : MethodBoundaryLoggingAttribute
    {
        public EnforceMethodAspectAttribute(AspectPriority priority)
        {
            Priority = priority;
        }

        public AspectPriority Priority { get; private set; }
    }

    /// <summary>Logs the entry of the method it marks.</summary>
    [Serializable]
    public class EntryLogAttribute : MethodBoundaryLoggingAttribute
    {
        public LogCategory Category { get; set; }
    }

    /// <summary>Logs the exit of the method it marks.</summary>
    [Serializable]
    public class ExitLogAttribute : MethodBoundaryLoggingAttribute
    {
        public LogCategory Category { get; set; }
    }

    /// <summary>Logs an unexpected exception of the method it marks; the exception then goes on to the caller.</summary>
    [Serializable]
    public class ExceptionAspectAttribute : ErrorHandlerAspectAttribute { }

    /// <summary>Logs an unexpected exception of the method it marks; the exception then goes on to the caller.</summary>
    [Serializable]
    public class LogExceptionAspectAttribute : ErrorHandlerAspectAttribute { }

    /// <summary>Logs an unexpected exception of the method it marks; the exception then goes on to the caller.</summary>
    [Serializable]
    public class LogExceptionsAttribute : ErrorHandlerAspectAttribute { }

    /// <summary>Logs an unexpected exception of the method it marks; the exception then goes on to the caller.</summary>
    [Serializable]
    public class ExceptionLogAspectAttribute : ErrorHandlerAspectAttribute { }

    /// <summary>Logs an unexpected exception of the activity method it marks; the exception then goes on to the caller.</summary>
    [Serializable]
    public class ExceptionHandlerActivityAspectAttribute : ErrorHandlerAspectAttribute { }

    /// <summary>Logs an unexpected exception of the validator it marks; the exception then goes on to the caller.</summary>
    [Serializable]
    public class ActivityValidatorAspectAttribute : ErrorHandlerAspectAttribute { }

    /// <summary>Logs an unexpected exception of the method it marks; the exception then goes on to the caller.</summary>
    [Serializable]
    public class ExceptionShieldAttribute : ErrorHandlerAspectAttribute
    {
        public ExceptionShieldAttribute(ShieldingLevel level)
        {
            Level = level;
        }

        public ShieldingLevel Level { get; private set; }
    }

    /// <summary>Runs the method it marks under a lock on its instance, one caller at a time.</summary>
    [Serializable]
    public class SynchronizedAttribute : MethodInterceptionAspect
    {
        public override void OnInvoke(MethodInterceptionArgs args)
        {
            lock (args.Instance ?? typeof(SynchronizedAttribute))
            {
                args.Proceed();
            }
        }
    }

    /// <summary>Logs the entry, exit and unexpected exceptions of the workflow method it marks.</summary>
    [Serializable]
    public class WorkflowTransactionMethodAttribute : MethodBoundaryLoggingAttribute { }
}

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Aspects
{
    /// <summary>Logs the entry and exit of the member it marks.</summary>
    [Serializable]
    public class DebugEntryExitAspectAttribute : MethodBoundaryLoggingAttribute { }

    /// <summary>Logs the entry, exit and unexpected exceptions of the method it marks.</summary>
    [Serializable]
    public class LogMethodCallAspectAttribute : MethodBoundaryLoggingAttribute { }

    /// <summary>Logs the reads and writes of the dependency property accessor it marks.</summary>
    [Serializable]
    public class WfDependencyDebuggingAttribute : MethodBoundaryLoggingAttribute { }
}

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.AopPatterns.Aspects
{
    /// <summary>Logs the entry, exit and unexpected exceptions of the method it marks (named
    /// <c>AopPatterns.Aspects.LogAttribute</c> by the printing validators).</summary>
    [Serializable]
    public class LogAttribute : MethodBoundaryLoggingAttribute { }
}

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PostSharpingAspects
{
    /// <summary>Logs the entry, exit and unexpected exceptions of the method it marks.</summary>
    [Serializable]
    public class EventLoggingAspectAttribute : MethodBoundaryLoggingAttribute { }
}
