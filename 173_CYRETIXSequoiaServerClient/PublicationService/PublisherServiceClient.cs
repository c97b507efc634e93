/*
 * Publishes messages to a remote publisher service, falling back through a chain of clients. Each
 * constructor stores the service client. While the ancestor count is positive, it also builds a
 * nested client with the count reduced by one and the same service client. Publish calls turn the
 * message into a request, validate it, and send it through a disposable proxy. If sending fails,
 * the message is passed to the ancestor and the error is logged as a warning; only a client
 * without an ancestor rethrows. The async variant runs the synchronous path on the thread pool and
 * logs failures instead of throwing.
 */
using System.Threading;
using CYRETIX.Sequoia.Service.Contracts.PublisherService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.PublisherService.ServiceContracts;
using CYRETIX.Common.Logging;

namespace CYRETIX.Sequoia.Server.Client.PublicationService
{
    using System;

    public class PublisherServiceClient : IPublisherServiceClient
    {
        #region Private readonly members

        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(typeof(PublisherServiceClient));

        #endregion Private readonly members

        #region Constructors

        /// <summary>
        /// With 2 ancestors this builds a chain of three clients that share one new service client,
        /// so a failed send is attempted up to three times in total.
        /// </summary>
        public PublisherServiceClient() : this(2, new PublisherServiceClientImpl())
        {
            
        }

        /// <summary>
        /// With 0 ancestors, Ancestor stays null and a failed send rethrows at once.
        /// </summary>
        public PublisherServiceClient(IServiceClient<IPublisherService> serviceClient) : this(0, serviceClient)
        {
            
        }

        public PublisherServiceClient(int ancestors, IServiceClient<IPublisherService> serviceClient)
        {
            ServiceClient = serviceClient;
            // The recursion stops when the count reaches zero; a negative count behaves like zero.
            if (ancestors > 0)
            {
                
                Ancestor = new PublisherServiceClient(ancestors -1, serviceClient);
            }
        }

        #endregion Constructors

        #region Public properties


        public IServiceClient<IPublisherService> ServiceClient { get; private set; }

        /// <summary>
        /// This is null on the last client of the chain, which is the signal to rethrow instead of
        /// delegating.
        /// </summary>
        public IPublisherServiceClient Ancestor { get; private set; }

        #endregion Public properties

        #region Public methods

        public void PublishMessageAsync(IPublicationMessage message)
        {
            // The message travels as the work item's state. Exceptions are caught inside the item
            // because an unhandled exception on a thread pool thread would end the process.
            ThreadPool.QueueUserWorkItem(state =>
            {
                try
                {
                    // This goes through PublishMessageSync, so the ancestor fallback still
                    // applies; only a failure of the whole chain reaches the catch below.
                    PublishMessage(state);
                }
                catch (Exception ex)
                {
                    Logger.Error("PublisherServiceClient: Asynchronous publish failed:[{0}]", ex);
                }
            }, message);
        }

        public void PublishMessageSync(string sender, string recipient, object content, string eventOperation)
        {
            IPublicationMessage message = new PublicationMessage { Content = content, EventOperation = eventOperation, Recepient = recipient, Sender = sender };
            PublishMessageSync(message);
        }

        public void PublishMessageAsync(string sender, string recipient, object content, string eventOperation)
        {
            IPublicationMessage message = new PublicationMessage { Content = content, EventOperation = eventOperation, Recepient = recipient, Sender = sender };
            PublishMessageAsync(message);
        }

        /// <summary>
        /// Returns the service's WasPublished flag, or the answer of an ancestor if this client's
        /// send failed.
        /// </summary>
        public bool PublishMessageToUserSync(string sender, string recipient, object content, string eventOperation)
        {
            IPublicationMessage message = new PublicationMessage { Content = content, EventOperation = eventOperation, Recepient = recipient, Sender = sender };
            return PublishMessageToUserSync(message);
        }

        public void PublishMessageSync(IPublicationMessage message)
        {
            //We need to convert the messasge to a Domain object
            PublishMessageRequest request = GetPublishMessageRequest(message);

            // Validation sits outside the try, so a missing EventOperation throws
            // ArgumentNullException straight to the caller without trying any ancestor.
            ValidateMessage(request);

            try
            {
                
                using (ServiceClientWrapper<IPublisherService> wrapper = ServiceClient.GetDisposableProxy())
                {
                    wrapper.Channel.PublishMessage(request);    
                }
            }
            catch (Exception ex)
            {
                //There's a problem sending the message
                //Check to see if there Is an ancestor to catch the message
                if (Ancestor != null)
                {
                    // The cast to the concrete type reaches the private PublishMessage, which
                    // rebuilds and resends the request. The constructors only ever assign
                    // PublisherServiceClient instances, so the cast matches them.
                    Logger.Warn("PublisherServiceClient: Found an ancestor. Passing responsibility down. NOT Throwing exception", ex);
                    ((PublisherServiceClient)Ancestor).PublishMessage(message);
                    //Not throwing Errors
                    return;
                }

                // The bare throw below rethrows the original exception with its stack trace.
                Logger.Error("PublisherServiceClient: No ancestor found to pass request to. Throwing exception:[{0}]", ex);

                //No ancestor so throw exception
                throw;
            }

        }

        public bool PublishMessageToUserSync(IPublicationMessage message)
        {
            //We need to convert the messasge to a Domain object
            PublishMessageToUserRequest request = GetPublishMessageToUserRequest(message);

            ValidateMessage(request);

            try
            {
            
                using (ServiceClientWrapper<IPublisherService> wrapper = ServiceClient.GetDisposableProxy())
                {
                    
                    // Returning from inside the using block still disposes the wrapper before the
                    // value reaches the caller.
                    return wrapper.Channel.PublishMessageToUser(request).WasPublished;
                }
            }
            catch (Exception ex)
            {
                #region Exceptional Case
                //There's a problem sending the message
                //Check to see if there Is an ancestor to catch the message
                if (Ancestor != null)
                {
                    // The ancestor's boolean result is passed back unchanged; a failure in the
                    // ancestor follows that ancestor's own fallback or rethrow.
                    Logger.Warn("PublisherServiceClient: Found an ancestor. Passing responsibility down. NOT Throwing exception", ex);
                    //Not throwing Errors
                    return Ancestor.PublishMessageToUserSync(message);
                }

                Logger.Error("PublisherServiceClient: No ancestor found to pass request to. Throwing exception:[{0}]", ex);

                //No ancestor so throw exception
                throw;
                #endregion
            }

        }

        #endregion Public methods

        #region Private helper methods

        /// <summary>
        /// An empty EventOperation is rejected like a null one, and both are reported as
        /// ArgumentNullException.
        /// </summary>
        private void ValidateMessage(PublishMessageRequest message)
        {
            if (message == null)
                throw new ArgumentNullException("message", "A valid message must be provided");

            if (string.IsNullOrEmpty(message.EventOperation))
                throw new ArgumentNullException("message.EventOperation", "An Event Operation must be specified");
        }

        private void ValidateMessage(PublishMessageToUserRequest message)
        {
            if (message == null)
                throw new ArgumentNullException("message", "A valid message must be provided");

            if (string.IsNullOrEmpty(message.EventOperation))
                throw new ArgumentNullException("message.EventOperation", "An Event Operation must be specified");
        }

        private void PublishMessage(object state)
        {
            PublishMessageSync((IPublicationMessage)state);
        }

        /// <summary>
        /// Assigns the message's four fields directly onto a new service request.
        /// </summary>
        private PublishMessageRequest GetPublishMessageRequest(IPublicationMessage message)
        {
            return new PublishMessageRequest
            {
                Content = message.Content,
                EventOperation = message.EventOperation,
                Recepient = message.Recepient,
                Sender = message.Sender,
            };
        }

        private PublishMessageToUserRequest GetPublishMessageToUserRequest(IPublicationMessage message)
        {
            return new PublishMessageToUserRequest
            {
                Content = message.Content,
                EventOperation = message.EventOperation,
                Recepient = message.Recepient,
                Sender = message.Sender,
            };
        }




        #endregion Private helper methods
    }
}
