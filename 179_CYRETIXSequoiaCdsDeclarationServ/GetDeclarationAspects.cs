// The service's own PostSharp aspects, written from the attributes on GetDeclaration (no file held them).
// PostSharp is not woven here (stubs/PostSharp): an aspect runs only when code hands it an args object.
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Reflection;
using CYRETIX.Common.Logging;
using PostSharp.Aspects;

namespace CYRETIX.Sequoia.CdsDeclarationService
{
    /// <summary>Logs the entry to and exit from the method.</summary>
    [Serializable]
    public class MethodLoggerAttribute : OnMethodBoundaryAspect
    {
        [NonSerialized]
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(typeof(MethodLoggerAttribute));

        public override void OnEntry(MethodExecutionArgs args)
        {
            Logger.DebugFormat("Entering {0}", args.Method?.Name);
        }

        public override void OnExit(MethodExecutionArgs args)
        {
            Logger.DebugFormat("Leaving {0}", args.Method?.Name);
        }
    }

    /// <summary>Logs an exception that leaves the method; the exception still goes on to the caller.</summary>
    [Serializable]
    public class UnhandledExceptionLoggerAttribute : OnExceptionAspect
    {
        [NonSerialized]
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(typeof(UnhandledExceptionLoggerAttribute));

        public override void OnException(MethodExecutionArgs args)
        {
            var methodName = args.Method?.Name;
            Logger.Error(x => x.Message("Unhandled exception in {0}", methodName).Exception(args.Exception));
        }
    }

    /// <summary>Refuses a call whose request is missing.</summary>
    [Serializable]
    public class RequestValidationAspectAttribute : OnMethodBoundaryAspect
    {
        public override void OnEntry(MethodExecutionArgs args)
        {
            if (args.Arguments.Any(argument => argument == null))
            {
                throw new ArgumentNullException("request", $"{args.Method?.Name} was called without a request.");
            }
        }
    }

    /// <summary>Lets one call of the method run at a time.</summary>
    [Serializable]
    public class DataMutexLockAttribute : MethodInterceptionAspect
    {
        private static readonly ConcurrentDictionary<MethodBase, object> Locks = new ConcurrentDictionary<MethodBase, object>();

        public override void OnInvoke(MethodInterceptionArgs args)
        {
            lock (Locks.GetOrAdd(args.Method, method => new object()))
            {
                args.Proceed();
            }
        }
    }
}
