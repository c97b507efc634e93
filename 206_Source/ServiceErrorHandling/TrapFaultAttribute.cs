// Written for the build: the operation attribute that 052's transportation service marks its operations with
// ([TrapFault(typeof(TransportationMessages))]) and that no file held. WCF applies it to the operation it marks.
using System;
using System.Reflection;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;
using CYRETIX.Common.Logging;

namespace CYRETIX.Sequoia.Service.Common.ServiceErrorHandling
{
    /// <summary>
    /// Traps an unexpected exception of the operation it marks: the exception is logged and the caller gets a fault
    /// whose reason is the operation's message in the messages class named (a public static string property named
    /// after the operation), or a general one when the class has none. Faults the operation throws pass as they are.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public class TrapFaultAttribute : Attribute, IOperationBehavior
    {
        public TrapFaultAttribute(Type messagesType)
        {
            MessagesType = messagesType;
        }

        public Type MessagesType { get; private set; }

        /// <summary>The reason given to the caller when the operation named fails.</summary>
        public string GetFaultReason(string operationName)
        {
            var property = MessagesType == null ? null : MessagesType.GetProperty(operationName, BindingFlags.Public | BindingFlags.Static);
            var message = property != null && property.PropertyType == typeof(string) ? (string)property.GetValue(null, null) : null;
            return string.IsNullOrEmpty(message) ? string.Format("Error while performing [{0}]. Check the server error log for details.", operationName) : message;
        }

        public void ApplyDispatchBehavior(OperationDescription operationDescription, DispatchOperation dispatchOperation)
        {
            dispatchOperation.Invoker = new TrapFaultInvoker(dispatchOperation.Invoker, operationDescription.Name, this);
        }

        public void AddBindingParameters(OperationDescription operationDescription, BindingParameterCollection bindingParameters)
        {
        }

        public void ApplyClientBehavior(OperationDescription operationDescription, ClientOperation clientOperation)
        {
        }

        public void Validate(OperationDescription operationDescription)
        {
        }

        private sealed class TrapFaultInvoker : IOperationInvoker
        {
            private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(typeof(TrapFaultAttribute));
            private readonly IOperationInvoker m_Inner;
            private readonly string m_OperationName;
            private readonly TrapFaultAttribute m_Attribute;

            public TrapFaultInvoker(IOperationInvoker inner, string operationName, TrapFaultAttribute attribute)
            {
                m_Inner = inner;
                m_OperationName = operationName;
                m_Attribute = attribute;
            }

            public bool IsSynchronous
            {
                get { return m_Inner.IsSynchronous; }
            }

            public object[] AllocateInputs()
            {
                return m_Inner.AllocateInputs();
            }

            public object Invoke(object instance, object[] inputs, out object[] outputs)
            {
                try
                {
                    return m_Inner.Invoke(instance, inputs, out outputs);
                }
                catch (Exception ex) when (!(ex is FaultException))
                {
                    Logger.Error(x => x.Message("Unexpected exception in [{0}]", m_OperationName).Exception(ex));
                    throw new FaultException(m_Attribute.GetFaultReason(m_OperationName));
                }
            }

            public IAsyncResult InvokeBegin(object instance, object[] inputs, AsyncCallback callback, object state)
            {
                return m_Inner.InvokeBegin(instance, inputs, callback, state);
            }

            public object InvokeEnd(object instance, out object[] outputs, IAsyncResult result)
            {
                return m_Inner.InvokeEnd(instance, out outputs, result);
            }
        }
    }
}
