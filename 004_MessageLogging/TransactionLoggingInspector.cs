/*
 * WCF parameter inspector that logs each call as a request and response pair. BeforeCall wraps the
 * first input in a RequestMessage under a new Guid, saves it through TransactionLoggingManager,
 * and returns that Guid. WCF passes the Guid back to AfterCall as correlationState, and AfterCall
 * saves a ResponseMessage under the same Guid. Exceptions in either method are logged and
 * swallowed, so a logging failure never fails the service call.
 */
using System;
using System.Reflection;
using System.ServiceModel.Dispatcher;
using CYRETIX.Common.Logging;

namespace CYRETIX.Sequoia.Api.MessageLogging
{
    /// <summary>
    /// A logging class for parameters on a service method that are assigned this inspector via the TransactionLoggingBehavior attribute
    /// </summary>
    public class TransactionLoggingInspector : ITransactionLoggingInspector, IParameterInspector
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        #region Implementation of IParameterInspector

        public object BeforeCall(string operationName, object[] inputs)
        {
            // Created outside the try, so the Guid is still returned when saving fails, and
            // AfterCall still logs the response under it.
            var correlationId = Guid.NewGuid();
            try
            {

                var requestMessage = new RequestMessage
                {
                    OperationName = operationName, 
                    CorrelationState = correlationId, 
                    Parameter = inputs != null && inputs.Length > 0 ? inputs[0] : string.Empty, 
                    DateTime = DateTime.Now
                };

                TransactionLoggingManager.Instance.SaveMessage(requestMessage);
            }
            catch (Exception ex)
            {
                Logger.Error("Error while processing BeforeCall", ex);
            }

            return correlationId;
        }

        public void AfterCall(string operationName, object[] outputs, object returnValue, object correlationState)
        {
            try
            {
                // Skips any state that BeforeCall did not produce, such as null.
                if (!(correlationState is Guid)) return;

                var responseMessage = new ResponseMessage
                {
                    CorrelationState = (Guid)correlationState, 
                    ReturnValue = returnValue, 
                    ResponseTime = DateTime.Now
                };

                TransactionLoggingManager.Instance.SaveMessage(responseMessage);
            }
            catch(Exception ex)
            {
                Logger.Error("Error while processing AfterCall", ex);
            }
        }

        #endregion
    }
}
