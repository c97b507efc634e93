// Written for the build: the aspects that 215's NCTS service operations are marked with and that no file held.
// PostSharp is not woven here (stubs/PostSharp): an aspect runs only when code hands it an args object.
using System;
using System.ServiceModel;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.AopPatterns.Aspects;
using PostSharp.Aspects;

namespace CYRETIX.Sequoia.Common.AopPatterns.Logging
{
    /// <summary>Logs the entry, exit and unexpected exceptions of the service operation it marks.</summary>
    [Serializable]
    public class SequoiaEventSourceLoggerAttribute : MethodBoundaryLoggingAttribute
    {
    }
}

namespace CYRETIX.Sequoia.Common.AopPatterns.ErrorHandling
{
    /// <summary>Logs an unexpected exception of the service operation it marks (a fault is the operation's own
    /// answer and is not logged); the exception then goes on to the caller.</summary>
    [Serializable]
    public class ErrorHandlerAspectAttribute : OnExceptionAspect
    {
        public override void OnException(MethodExecutionArgs args)
        {
            if (args.Exception is FaultException)
            {
                return;
            }

            new LoggerFactory().GetLoggingService(args.Method == null ? typeof(ErrorHandlerAspectAttribute) : args.Method.DeclaringType)
                .Error(x => x.Message("Unexpected exception in [{0}]", args.Method == null ? null : args.Method.Name).Exception(args.Exception));
        }
    }
}
