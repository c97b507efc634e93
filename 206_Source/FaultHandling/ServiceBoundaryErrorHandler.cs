namespace CYRETIX.Sequoia.Service.Common.FaultHandling
{
    using System;
    using System.ServiceModel;
    using System.ServiceModel.Channels;
    using System.ServiceModel.Dispatcher;
    using CYRETIX.Common.Logging;
    using CYRETIX.Sequoia.Service.Common.Extensions;

    /// <summary>
    /// Implements a service boundry error handler 
    /// </summary>
    public class ServiceBoundaryErrorHandler : IErrorHandler
    {
        #region Implementation of IErrorHandler

        /// <summary>
        /// Provides a message and converts the exception to a fault
        /// </summary>
        /// <param name="error"></param>
        /// <param name="version"></param>
        /// <param name="fault"></param>
        public void ProvideFault(Exception error, MessageVersion version, ref Message fault)
        {
            var _referenceId = Guid.NewGuid();
            var operationName = OperationContext.Current.GetOperationName();
            var boundary = string.Format("{0}.{1}", OperationContext.Current.GetServiceTypeName(), operationName);
            var exceptionMessage = default(string);
            var logger = new LoggerFactory().GetLoggingService(boundary);

            if(error is FaultException)
            {
                if(error.Message == "Access is denied.")
                {
                    exceptionMessage = string.Format("Authorization failed: Access denied on Operation:[{0}]", boundary);
                    logger.Warn(_ => _.Message(exceptionMessage));
                }
                else
                {
                    logger.Debug(
                        _ =>
                        _.Message("A fault exception was caught on the service boundary. Referemce id:[{0}]", _referenceId)
                         .Exception(error));
                }
            }
            else
            {
                logger.Error(
                    _ =>
                    _.Message("An unhandled exception was caught and converted to a fault exception on the service boundry. Reference id:[{0}]", _referenceId)
                     .Exception(error));
            }

            // We retrun the fact that an error occurred and point to the log.
            // We do not provide the actual exception details as we do not trust the
            // clients - Muhahaha!
            var faultException = error as FaultException ??
                                 new FaultException(
                                         string.Format(
                                             "Error while performing [{0}]. Check the server error log for details or enable diagnostics. Reference id:[{1}]",
                                             boundary, _referenceId));
            var messageFault = faultException.CreateMessageFault();

            if(!string.IsNullOrEmpty(exceptionMessage))
            {
                // We cannot create the message with a specific action
                // so we create it custom and leave the rest to eventually
                // be the same
                fault = Message.CreateMessage(version, new FaultCode(exceptionMessage), exceptionMessage, operationName);
            }
            else
            {
                fault = Message.CreateMessage(version, messageFault, faultException.Action);
            }
        }

        /// <summary>
        /// Handles the error
        /// </summary>
        /// <returns></returns>
        public bool HandleError(Exception error)
        {
            // Returning true suppresses from the service pipeline
            return false;
        }

        #endregion
    }
}
