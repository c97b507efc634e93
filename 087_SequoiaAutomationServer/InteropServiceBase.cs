using System;
using System.Linq;
using CYRETIX.Common.Logging;
using CYRETIX.Common.ServiceStack;
using CYRETIX.Common.Threading;
using CYRETIX.Sequoia.Server.Client.PublicationService;
using CYRETIX.Sequoia.Service.Contracts.Interop.Dto;
using ServiceStack;

namespace CYRETIX.Sequoia.Interop.Http
{
    /// <summary>
    /// Default interop service
    /// </summary>
    public abstract class InteropServiceBase : ServiceStack.Service
    {
        #region Constructors

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="httpServerHostingContext">Injected http server hosting context instance</param>
        /// <param name="jsonSerializer">Injected json serializer</param>
        /// <param name="threadingFactory">Injected threading factory</param>
        protected InteropServiceBase( IHttpServerHostingContext httpServerHostingContext, IJsonSerializer jsonSerializer, IThreadingFactory threadingFactory )
        {
            m_HttpServerHostingContext = httpServerHostingContext;
            m_JsonSerializer = jsonSerializer;
            m_ThreadingFactory = threadingFactory;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Invokes an event on the client and waits for its response
        /// </summary>
        /// <typeparam name="TResponse">Type of response</typeparam>
        /// <param name="userIdentifier">Target user identifier</param>
        /// <param name="eventName">Event name for client to recieve</param>
        /// <param name="payload">Payload of request</param>
        /// <returns>Invocation response</returns>
        internal InvocationResponse<TResponse> Invoke<TResponse>( string userIdentifier, string eventName, object payload )
        {
            Logger.Debug( "Preparing to publish message to client..." );

            var response = new InvocationResponse<TResponse>();

            try
            {
                Invoke(userIdentifier, eventName, payload, response);

                if (!string.IsNullOrEmpty(response.ErrorMessage))
                {
                    Logger.Error(x => x.Message(response.ErrorMessage));
                }
            }
            catch( Exception ex )
            {
                response.ErrorMessage = "An unexpected exception occured";
                Logger.Error( x => x.Message( response.ErrorMessage ).Exception( ex ) );
            }

            return response;
        }
        
        /// <summary>
        /// Part of public api, calling this will raise the given event
        /// on the user's client machine. 
        /// This method will block (Asynchrounously) untill a response is eithers 
        /// passed or times out waiting for a response.  
        /// </summary>
        /// <param name="userIdentity">User Email/WindowsSid/ExternalId</param>
        /// <param name="eventName">Event name for client to recieve</param>
        /// <param name="response">Associated response object of this method</param>
        /// <param name="payload">Payload object</param>
        private void Invoke<TResponse>( string userIdentity, string eventName, object payload, InvocationResponse<TResponse> response )
        {
            var guid = GetUserId( userIdentity, response );

            if( guid == null )
            {
                return;
            }

            var interopDto = m_HttpServerHostingContext.MakeInteropDto( payload );

            WaitForInvocationResponse( interopDto, response, () => PublishMessage( guid.ToString(), eventName, m_JsonSerializer.JsonSerialize( interopDto ), response ) );
        }

        /// <summary>
        /// Hooks the response handler, publishes the request and waits for response from client
        /// </summary>
        /// <typeparam name="TResponse">Type of response</typeparam>
        /// <param name="dto">Dto to wait for</param>
        /// <param name="response">Invocation response</param>
        /// <param name="publish">Publishes the request, returns true if success</param>
        private void WaitForInvocationResponse<TResponse>( InteropDto dto, InvocationResponse<TResponse> response, Func<bool> publish )
        {
            InteropDto responseDto = null;

            // Create wait auto wait event handler
            var autoResetEvent = m_ThreadingFactory.GetAutoResetEvent();

            // Create synchonizer object
            var synchronizer = m_HttpServerHostingContext.GetNewInvocationSynchronizer( dto.CorrelationId );

            // Log a little
            Logger.Debug( x => x.Message( "Waiting for response message from client [{0}]...", dto.CorrelationId ) );

            // Wait for response
            synchronizer.Completed += x =>
            {
                responseDto = x;
                autoResetEvent.Set();
            };

            // Publish only once the response handler is hooked
            if( !publish() )
            {
                m_HttpServerHostingContext.UnhookInvocationSynchronizer( synchronizer );
                return;
            }

            // Block untill signal for reply
            if( !autoResetEvent.WaitOne( TimeSpan.FromSeconds( Properties.Settings.Default.PublishTimeoutSeconds ) ) )
            {
                // Log a little
                Logger.Debug(x => x.Message("Invocation request with correleationid[{0}] timed out on remote server. Original request:[{1}]", dto.CorrelationId, dto.ToDebugString() ) );

                // Unhook synchrnizer
                m_HttpServerHostingContext.UnhookInvocationSynchronizer( synchronizer );
                
                // Timed out
                response.ErrorMessage = "Invocation request timed out on remote server";

                return; // this method has fully completed 
            }

            // Log a little
            Logger.Debug( x => x.Message( "Response message from client has been recieved..." ) );

            // All good
            response.Response = m_JsonSerializer.JsonDeserialize<TResponse>( responseDto.Payload );
        }

        /// <summary>
        /// Gets the user id
        /// </summary>
        /// <param name="userIdentifier">User identifier</param>
        /// <param name="response">Http response</param>
        /// <returns>User id</returns>
        private Guid? GetUserId<TResponse>( string userIdentifier, InvocationResponse<TResponse> response )
        {
            if( string.IsNullOrEmpty( userIdentifier ) )
            {
                response.ErrorMessage = "User identifier was not specified.";
                return null;
            }

            CYRETIX.Sequoia.Common.Domain.Entities.User.IUserInformation userInformation = null;
            
            try
            {
                userInformation = m_HttpServerHostingContext.GetAllUsers()
                    .FirstOrDefault( x => userIdentifier.Equals( x.WindowsSid, StringComparison.InvariantCultureIgnoreCase ) ||
                                          userIdentifier.Equals( x.Email, StringComparison.InvariantCultureIgnoreCase ) ||
                                          userIdentifier.Equals( x.ExternalId, StringComparison.InvariantCultureIgnoreCase ) );
            }
            catch( Exception ex )
            {
                Logger.Debug( x => x.Message( "An exception occured getting user data" ).Exception( ex ) );

                response.ErrorMessage = string.Format( "Unexpected exception occured when geting user data [{0}]", ex.Message );

                return null;
            }

            if( userInformation == null )
            {
                response.ErrorMessage = string.Format( "User can not be found from passed in user identifier [{0}]", userIdentifier );
                return null;
            }

            return userInformation.Id;
        }

        /// <summary>
        /// Publishes a message to a recipient
        /// </summary>
        /// <param name="recipient">Target sequoia instance</param>
        /// <param name="eventOperation">Event on the target to trigger</param>
        /// <param name="content">Content of message</param>
        /// <param name="response">Http invocation response</param>
        /// <returns>true if success</returns>
        private bool PublishMessage<TResponse>(string recipient, string eventOperation, object content, InvocationResponse<TResponse> response)
        {
            Logger.DebugFormat( "Creating message for {0}", eventOperation );

            var publicationMessage = new PublicationMessage
            {
                Sender = m_HttpServerHostingContext.UniqueServiceName,
                Recepient = recipient,
                EventOperation = eventOperation,
                Content = content
            };

            try
            {
                Logger.Debug( "Creating client" );

                var client = new PublisherServiceClient();

                Logger.Debug( "Sending message to a specific user (sync)" );

                if( !client.PublishMessageToUserSync( publicationMessage ) )
                {
                    response.ErrorMessage = string.Format( "User is not logged into Sequoia" );
                    return false;
                }

                return true;
            }
            catch (Exception ex)
            {
                Logger.Debug( x => x.Message( "An exception occured publishing message to client" ).Exception( ex ) );

                response.ErrorMessage = string.Format( "Unexpected exception while Publishing Message: [{0}]", ex.Message );
                return false;
            }
        }

        #endregion

        #region Abstract members

        /// <summary>
        /// Abstract logger
        /// </summary>
        protected abstract ILoggingService Logger { get; }

        #endregion

        #region Properties

        private readonly IHttpServerHostingContext m_HttpServerHostingContext;
        
        private readonly IJsonSerializer m_JsonSerializer;

        private readonly IThreadingFactory m_ThreadingFactory;

        #endregion
    }
}
