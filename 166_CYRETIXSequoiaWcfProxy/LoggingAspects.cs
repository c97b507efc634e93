// The proxy's own PostSharp aspects, written from the attributes on the proxy methods (no file held them):
// each logs the calls it marks. PostSharp is not woven here (stubs/PostSharp): an aspect runs only when code hands it an args object.
using System;
using System.Diagnostics;
using CYRETIX.Common.Logging;
using PostSharp.Aspects;

namespace CYRETIX.Sequoia.WcfProxy
{
    /// <summary>Logs each call at debug level and each failure as an error; the failure is passed back to the caller.</summary>
    [Serializable]
    public abstract class ProxyLogAspect : OnMethodBoundaryAspect
    {
        /// <summary>
        /// One static logger is shared by every aspect derived from ProxyLogAspect and created
        /// once, when the type is first used. Its entries are all filed under ProxyLogAspect,
        /// whatever the derived attribute.
        /// </summary>
        [NonSerialized]
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(typeof(ProxyLogAspect));

        public override void OnEntry(MethodExecutionArgs args)
        {
            // The null-conditional keeps a missing Method from throwing; the message then shows an
            // empty name.
            Logger.DebugFormat("Proxying {0}", args.Method?.Name);
        }

        public override void OnException(MethodExecutionArgs args)
        {
            // The exception object goes to the logger along with the method name, so its details
            // are kept in the log entry.
            Logger.Error(string.Format("{0} failed", args.Method?.Name), args.Exception);
        }
    }

    /// <summary>Logs how long each call took.</summary>
    [Serializable]
    public class TimingStatisticsAttribute : OnMethodBoundaryAspect
    {
        /// <summary>
        /// A logger separate from ProxyLogAspect's, so timing entries are filed under
        /// TimingStatisticsAttribute.
        /// </summary>
        [NonSerialized]
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(typeof(TimingStatisticsAttribute));

        public override void OnEntry(MethodExecutionArgs args)
        {
            // MethodExecutionTag carries the stopwatch from OnEntry to OnExit of the same call, so
            // concurrent calls each have their own timer.
            args.MethodExecutionTag = Stopwatch.StartNew();
        }

        public override void OnExit(MethodExecutionArgs args)
        {
            // PostSharp runs OnExit after both a normal return and an exception, so failed calls
            // are timed too. The cast needs the stopwatch that OnEntry stored, and a missing tag
            // would throw here.
            Logger.DebugFormat("{0} took {1} ms", args.Method?.Name, ((Stopwatch)args.MethodExecutionTag).ElapsedMilliseconds);
        }
    }

    /// <summary>
    /// Only stored by OperationDataAttribute; no code here branches on its value.
    /// </summary>
    public enum Direction
    {
        Request,
        Response,
        Bidirectional
    }

    [Serializable]
    public class OperationDataAttribute : ProxyLogAspect
    {
        /// <summary>
        /// The direction is recorded, but logging is the same as the base aspect's for every value.
        /// </summary>
        public OperationDataAttribute(Direction direction)
        {
            Direction = direction;
        }

        public Direction Direction { get; private set; }
    }

    [Serializable]
    public class TraceErrorsAttribute : ProxyLogAspect
    {
        /// <summary>
        /// Settable as a named attribute argument; the logging this class inherits does not read
        /// it.
        /// </summary>
        public string TagName { get; set; }
    }

    [Serializable]
    public class InitializeExceptionLogAfterAttribute : ProxyLogAspect
    {
        /// <summary>
        /// ServiceType is only stored; behaviour is the base aspect's.
        /// </summary>
        public InitializeExceptionLogAfterAttribute(Type serviceType)
        {
            ServiceType = serviceType;
        }

        public Type ServiceType { get; private set; }
    }

    [Serializable]
    public class MethodInterceptAttribute : ProxyLogAspect
    {
        /// <summary>
        /// ServiceName is only stored; entry and failure logging come from ProxyLogAspect
        /// unchanged.
        /// </summary>
        public MethodInterceptAttribute(string serviceName)
        {
            ServiceName = serviceName;
        }

        public string ServiceName { get; private set; }
    }

    /// <summary>
    /// This attribute and the ones below add nothing to OnEntry or OnException, so each logs
    /// exactly as ProxyLogAspect does.
    /// </summary>
    [Serializable] public class WcfServiceProxyFaultHandlingAspectAttribute : ProxyLogAspect { }
    [Serializable] public class OnMethodInvokeAspectAttribute : ProxyLogAspect { }
    [Serializable] public class OnMethodInvokeMqAttribute : ProxyLogAspect { }
    [Serializable] public class WcfOperationClientInvokeLogAspectAttribute : ProxyLogAspect { }
    [Serializable] public class WcfLoggerAttribute : ProxyLogAspect { }
    /// <summary>
    /// Inherited is a plain settable property for use as a named argument. It is separate from the
    /// Inherited setting of AttributeUsage.
    /// </summary>
    [Serializable] public class ServiceLogAttribute : ProxyLogAspect { public bool Inherited { get; set; } }
    [Serializable] public class FaultContractLogAttribute : ProxyLogAspect { public bool Inherited { get; set; } }
    [Serializable] public class InitializeExceptionLogBeforeAttribute : ProxyLogAspect { }
    [Serializable] public class ExceptionFaultBehaviourAttribute : ProxyLogAspect { }
    [Serializable] public class IJobServiceExceptionHandlerAspectAttribute : ProxyLogAspect { }
    [Serializable] public class HttpWcfRequestResponseHandlerAspectAttribute : ProxyLogAspect { }
    [Serializable] public class BatchProxyAspectAttribute : ProxyLogAspect { }
    [Serializable] public class BatchProxyMethodAspectAttribute : ProxyLogAspect { }
    [Serializable] public class MethodContractAspectAttribute : ProxyLogAspect { }
    [Serializable] public class SaveVehicleRegistrationServiceOperationBindingAttribute : ProxyLogAspect { }
    [Serializable] public class DeleteVehicleRegistrationServiceOperationBindingAttribute : ProxyLogAspect { }
    [Serializable] public class GetDriverIdentificationTypesServiceOperationBindingAttribute : ProxyLogAspect { }
}
