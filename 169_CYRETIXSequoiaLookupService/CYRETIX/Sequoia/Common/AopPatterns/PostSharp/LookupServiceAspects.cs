// Aspects that the lookup service's files put on its operations and its host. PostSharp is a plain stand-in here
// (stubs/PostSharp): nothing is woven, so these mark the methods only; the transaction each operation needs comes from
// WCF's OperationBehavior(TransactionScopeRequired = true) beside them, and OnStart/OnStop log their own errors.
using System;
using PostSharp.Aspects;

namespace CYRETIX.Sequoia.Common.AopPatterns.PostSharp
{
    /// <summary>Where a transaction scope aspect opens its scope.</summary>
    public enum BoundaryType
    {
        WcfServiceMethod
    }

    /// <summary>Runs the method inside a transaction scope opened at <see cref="Boundary"/>.</summary>
    [Serializable]
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class TransactionScopeAttribute : OnMethodBoundaryAspect
    {
        public BoundaryType Boundary { get; set; }
    }
}

namespace CYRETIX.Sequoia.Common.AopPatterns.Handlers.ExceptionHandling
{
    /// <summary>The severity at which an exception is logged.</summary>
    public enum LoggingSeverity
    {
        Debug,
        Info,
        Warning,
        Error,
        Fatal
    }

    /// <summary>Logs an exception that leaves the method, verbosely, at <see cref="Severity"/>.</summary>
    [Serializable]
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class VerboseLogOutsideSeverityExceptionAttribute : OnExceptionAspect
    {
        public LoggingSeverity Severity { get; set; }
    }
}

namespace CYRETIX.Common.PostSharp.DebugAttributes
{
    /// <summary>Writes a concise debug line on entry to and exit from the method.</summary>
    [Serializable]
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class CyretixConciseDebugAspectAttribute : OnMethodBoundaryAspect
    {
    }
}

namespace CYRETIX.Sequoia.Service.Common.ServiceBase
{
    /// <summary>Marks a service operation as a service boundary (faults are handled by ServiceBoundaryErrorHandler).</summary>
    [Serializable]
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class ServiceBoundaryAttribute : OnMethodBoundaryAspect
    {
    }
}
