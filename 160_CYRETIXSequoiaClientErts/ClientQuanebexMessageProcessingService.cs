/*
 * Passes two kinds of central inventory notice to an injected message-processing client: a record
 * has changed, or a pre-arrival record has arrived. Each notice is identified only by the record's
 * Guid primary key. Both methods wrap that key in a request object, hand it to the client, and log
 * before and after the call. On any exception they log the key with the exception and rethrow it,
 * so callers still see the failure. The client is set once in the constructor and shared by both
 * methods.
 */
using System;
using System.Reflection;

using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Server.Client.MessageProcessingService;
using CYRETIX.Sequoia.Service.Contracts.MessageProcessingService.DataContracts.Request.Quanebex;

namespace CYRETIX.Sequoia.Client.Erts
{
    public class ClientQuanebexMessageProcessingService   : IClientQuanebexMessageProcessingService
    {
        /// <summary>
        /// The logger is static, so all instances share it; it is named after the declaring type,
        /// which reflection finds when the type initialises.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        private readonly IQuanebexMessageProcessingServiceClient m_QuanebexMessageProcessingServiceClient;

        #region Constructor

        public ClientQuanebexMessageProcessingService(IQuanebexMessageProcessingServiceClient quanebexMessageProcessingServiceClient)
        {
            // The client is stored as given, with no null check; a null client throws on the first
            // call, and that exception is then logged and rethrown like any other.
            m_QuanebexMessageProcessingServiceClient = quanebexMessageProcessingServiceClient;
        }

        #endregion

          /// <summary>
        /// Send a message to the central inventory that the record has changed.
        /// </summary>
        public void UpdateCentralInventory(Guid primaryKey)
        {
            try
            {
                Logger.Debug("About to call message processing service to update quanebex record.");
                m_QuanebexMessageProcessingServiceClient.UpdateCentralInventory(new UpdateCentralInventoryRequest { PrimaryKeyOfRecordToSend = primaryKey });
                Logger.DebugFormat("Central inventory is updated with changes made to an QUANEBEX record.");
            }
            catch(Exception ex)
            {
                Logger.Error(x => x.Message("Failed to update the changes made to quanebex record [{0}]", primaryKey).Exception(ex));
                // A bare throw rethrows the caught exception with its original stack trace, after
                // the failing key has been logged.
                throw;
            }
        }

        /// <summary>
        /// Send a message to the central inventory saying the pre-arrival record has arrived.
        /// </summary>
        public void SendArrivalNotification(Guid primaryKey)
        {
            try
            {
                Logger.Debug(x => x.Message("About to call message processing service to arrive pre-arrival"));
                m_QuanebexMessageProcessingServiceClient.SendArrivalNotification(new SendArrivalRequest { PrimaryKeyOfRecordToSend = primaryKey });
                Logger.Debug(x => x.Message("Pre-arrival now 'arrived' and messags sent to central inventory"));
            }
            catch (Exception ex)
            {
                // The same rule as the inventory update: the key goes into the error log, then the
                // exception propagates unchanged.
                Logger.Error(x => x.Message("Failed to arrive pre-arrival record [{0}]", primaryKey).Exception(ex));
                throw;
            }

            
        }
    }
}
