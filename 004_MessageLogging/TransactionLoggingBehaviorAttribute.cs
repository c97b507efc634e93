/*
 * Operation attribute for WCF. When the behaviour is applied to the dispatch side, it attaches the
 * inspector held by TransactionLoggingManager to the operation's parameter inspectors, but only if
 * logging is enabled. The other IOperationBehavior members do nothing, so client proxies and
 * bindings are left unchanged.
 */
using System;
using System.Reflection;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;
using CYRETIX.Common.Logging;

namespace CYRETIX.Sequoia.Api.MessageLogging
{
    /// <summary>
    /// This operation behavior class is added to a Service Operation if message logging is required from that operation
    /// </summary>
    public class TransactionLoggingBehaviorAttribute : Attribute, IOperationBehavior
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        public void Validate(OperationDescription operationDescription)
        {
        }

        public void ApplyDispatchBehavior(OperationDescription operationDescription, DispatchOperation dispatchOperation)
        {
            // Enabled is read only when WCF applies the behaviour, so turning it on or off later
            // does not add or remove the inspector on an operation that is already built.
            if(!TransactionLoggingManager.Instance.Enabled) return;

            Logger.TraceFormat("Adding MessageLogging onto Service Operation: [{0}]", operationDescription.Name);

            // Every operation carrying this attribute receives whatever inspector the manager
            // returns here.
            IParameterInspector parameterInspector = TransactionLoggingManager.Instance.TransactionLoggingInspector;

            dispatchOperation.ParameterInspectors.Add(parameterInspector);
        }

        public void ApplyClientBehavior(OperationDescription operationDescription, ClientOperation clientOperation)
        {
        }

        public void AddBindingParameters(OperationDescription operationDescription, BindingParameterCollection bindingParameters)
        {
        }
    }
}
