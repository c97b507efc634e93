// Written for the build: the aspects that SequoiaApiServiceBase's operations are marked with and that no file held.
// PostSharp is not woven here (stubs/PostSharp): plain stand-ins, an aspect runs only when code hands it an args object.
using System;
using PostSharp.Aspects;

namespace CYRETIX.Sequoia.Api.Services
{
    /// <summary>Logs the entry and exit of the operation it marks.</summary>
    [Serializable]
    public class LogEntryAndExitAttribute : OnMethodBoundaryAspect
    {
    }

    /// <summary>Logs the entry and exit of the operation it marks in the Sequoia log.</summary>
    [Serializable]
    public class SequoiaLogEntryAndExitAttribute : OnMethodBoundaryAspect
    {
    }

    /// <summary>Shields the caller from the unexpected exceptions of the operation it marks.</summary>
    [Serializable]
    public class ExceptionShieldAttribute : OnExceptionAspect
    {
    }

    /// <summary>Scrubs the request content out of the operation's log entries.</summary>
    [Serializable]
    public class ServiceLogScrubberAttribute : OnMethodBoundaryAspect
    {
    }

    /// <summary>Runs the method it marks in one transaction.</summary>
    [Serializable]
    public class TransactionalAttribute : MethodInterceptionAspect
    {
    }

    /// <summary>How an aspect of the service applies to the method it marks.</summary>
    public enum AspectExtension
    {
        InterceptMethod
    }

    /// <summary>The aspect (named Double in the service's operations) that intercepts the operation it marks.</summary>
    [Serializable]
    public class DoubleAttribute : MethodInterceptionAspect
    {
        public DoubleAttribute(AspectExtension extension)
        {
            Extension = extension;
        }

        public AspectExtension Extension { get; private set; }
    }
}
