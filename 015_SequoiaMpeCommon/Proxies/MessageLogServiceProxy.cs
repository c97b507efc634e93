/*
 * Wraps the message log service client so callers deal only in IMessageLog domain objects. Each
 * call maps the entity to a DTO, wraps it in a request, and sends it to the endpoint named by
 * EndpointNames.MessageLogEndpoint. It then checks the response. Create maps the returned DTO back
 * into a new domain object through the same domain entities provider given to the constructor,
 * while update only checks a saved flag. Both methods log any exception and rethrow it unchanged,
 * including the ones they raise themselves for an unsuccessful response.
 */
using System;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities.MessageLog;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Server.Client.MessageLogService;
using CYRETIX.Sequoia.Service.Contracts.MessageLogService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.MessageLogService.Mappers;
using EndpointNames = CYRETIX.Sequoia.Mpe.Common.Constants.EndpointNames;

namespace CYRETIX.Sequoia.Mpe.Common.Proxies
{
	/// <summary>
	/// A simple wrapper around the server MessageLogServiceClient.
	/// </summary>
	public class MessageLogServiceProxy : IMessageLogServiceProxy
    {
        #region Class Variable Declarations

        /// <summary>
        /// One static logger is shared by all proxy instances.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggingService(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType);

        private readonly MessageLogServiceClient m_RealProxy;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;

        #endregion
        #region Constructors and Finalisers

        /// <summary>
        /// Initializes a new instance of the <see cref="MessageLogServiceProxy"/> class.
        /// </summary>
        /// <param name="domainEntitiesProvider">The domain entities provider.</param>
        public MessageLogServiceProxy(IDomainEntitiesProvider domainEntitiesProvider)
        {
            m_DomainEntitiesProvider = domainEntitiesProvider;
            // The client is built once here and reused for every call; it receives the same
            // entities provider that the mappers use.
            m_RealProxy = new MessageLogServiceClient(EndpointNames.MessageLogEndpoint, domainEntitiesProvider);
        }

        #endregion
        #region Public Properties

        #endregion
        #region Public Methods and Operators

        /// <summary>
        /// Creates the message log.
        /// </summary>
        /// <param name="messageLogToCreate">The message log to create.</param>
        /// <returns></returns>
        public IMessageLog CreateMessageLog(IMessageLog messageLogToCreate)
        {
            try
            {
                Logger.Debug("About to create a message log");

                var request = new CreateMessageLogRequest();
                request.MessageLog = MessageLogDtoMapper.ToDto(messageLogToCreate);

                var response = m_RealProxy.CreateMessageLog(request);

                // A response without a message log counts as failure; the exception is caught
                // below, logged and rethrown.
                if (response.MessageLog == null)
                {
                    throw new InvalidOperationException("Unable to create message log");
                }

                // The result is a new domain object built from the response, not the argument
                // passed in, so callers should use the returned value.
                return MessageLogDtoMapper.ToDomain(response.MessageLog, m_DomainEntitiesProvider);
            }
            catch (Exception ex)
            {
                Logger.Error(p => p.Message("An error occured when creating a message log").Exception(ex));

                // A bare throw keeps the original stack trace.
                throw;
            }
        }
		
		/// <summary>
		/// Updates a message log.
		/// </summary>
		/// <param name="messageLogToUpdate">The message log to update.</param>
        public void UpdateMessageLog(IMessageLog messageLogToUpdate)
        {
            try
            {
                Logger.Debug("About to update a message log");

                var request = new UpdateMessageLogRequest();
                request.MessageLog = MessageLogDtoMapper.ToDto(messageLogToUpdate);

                var saveResult = m_RealProxy.UpdateMessageLog(request);
                // A false Saved flag is turned into an exception, so a normal return means the
                // service reported the update as saved.
                if (!saveResult.Saved)
                {
                    throw new InvalidOperationException("Unable to save message log");
                }
            }
            catch (Exception ex)
            {
                Logger.Error(p => p.Message("An error occured when updating a message log").Exception(ex));
                throw;
            }
        }
	    #endregion
    }
}
