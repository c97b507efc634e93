/*
 * Puts a counter manager on a WCF service host and wires the parameter inspector into operations.
 * The host adds a PerformanceCountersExtension with PerformanceCounterManager set. Operations
 * marked with SequoiaPerformanceCountersAttribute get a new PerformanceCounterParameterInspector
 * on the dispatch side. That inspector finds the extension through the current operation's host to
 * get the manager.
 */
namespace CYRETIX.Sequoia.Service.Common.PerformanceCounters
{
    using System;
    using System.Reflection;
    using System.ServiceModel;
    using System.ServiceModel.Description;
    using CYRETIX.Common.Logging;
    using CYRETIX.Common.PerformanceCounters;

    /// <summary>
    /// Attaches the Performance Counters extension for resolving extension for the end points hosted
    /// in the WCF service host
    /// </summary>
    public class PerformanceCountersExtension : IExtension<ServiceHostBase>, IPerformanceCountersExtension
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        #region IExtension<ServiceHostBase> Members

        /// <summary>
        /// Attach and Detach only log; the extension keeps no reference to the host that owns it.
        /// </summary>
        public void Attach(ServiceHostBase owner)
        {
            Logger.Info("A PerformanceCountersExtension has been attached to the ServiceHost");
        }

        public void Detach(ServiceHostBase owner)
        {
            Logger.Info("A PerformanceCountersExtension has been detached from the ServiceHost");
        }

        #endregion

        #region Implementation of IPerformanceCountersExtension

        /// <summary>
        /// The inspector reads this on its first call; if it is null then, that inspector stops
        /// measuring for good.
        /// </summary>
        public IPerformanceCounterManager PerformanceCounterManager { get; set; }

        #endregion
    }

    /// <summary>
    /// Attribute for configuring performance counters on a service operation
    /// </summary>
    public class SequoiaPerformanceCountersAttribute : Attribute
        , IOperationBehavior
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        #region Implementation of IOperationBehavior

        /// <summary>
        /// Validate, ApplyClientBehavior and AddBindingParameters are empty, so the attribute acts
        /// only on the service side.
        /// </summary>
        public void Validate(System.ServiceModel.Description.OperationDescription operationDescription)
        {
        }

        public void ApplyDispatchBehavior(System.ServiceModel.Description.OperationDescription operationDescription, System.ServiceModel.Dispatcher.DispatchOperation dispatchOperation)
        {
            // Each operation gets its own new inspector, and so its own correlation table and
            // counter cache.
            dispatchOperation.ParameterInspectors.Add(new PerformanceCounterParameterInspector());
        }

        public void ApplyClientBehavior(System.ServiceModel.Description.OperationDescription operationDescription, System.ServiceModel.Dispatcher.ClientOperation clientOperation)
        {
        }

        public void AddBindingParameters(System.ServiceModel.Description.OperationDescription operationDescription, System.ServiceModel.Channels.BindingParameterCollection bindingParameters)
        {
        }

        #endregion
    }
}
