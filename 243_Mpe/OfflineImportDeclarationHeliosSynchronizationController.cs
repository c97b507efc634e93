/*
 * Polls the CDS declaration service for offline import declarations waiting to go to Helios, and
 * posts a save or delete message for each one to the Helios gateway outbound queue. Start creates
 * the posting queue and arms a one-shot timer. Each tick stops the timer, works through the batch,
 * and re-arms only while the controller is still started, so a new tick is scheduled only after
 * the previous batch ends. Per-declaration correlation data from the data provider limits resends
 * to one per hour, and the attempt time is written back after a send. Stop clears the flag, stops
 * the timer and disposes the queue.
 */
using System;
using System.Reflection;
using System.Threading;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Enum;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.Mpe.Helios.HeliosContracts;
using CYRETIX.Sequoia.Mpe.Helios.Interfaces;
using CYRETIX.Sequoia.Mpe.Helios.Models;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.CdsService;
using Newtonsoft.Json;
using CYRETIX.Sequoia.Mpe.Cds.Properties;
using CYRETIX.Sequoia.Common.Msmq;
using CYRETIX.Sequoia.Common.Domain.Events;

namespace CYRETIX.Sequoia.Mpe.Helios
{
    /// <summary>
    /// The Offline Import Declaration Helios synchroniser controller class
    /// </summary>
    public class OfflineImportDeclarationHeliosSynchronizationController : IOfflineImportDeclarationHeliosSynchronizationController
    {
        #region Statics

        /// <summary>
        /// The logger is static, so all instances share it, and it is keyed to this class through
        /// reflection.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        #endregion

        #region Fields

        private readonly IHeliosGuaranteedMessageDeliveryServiceDataProvider m_DataProvider;
        private readonly IWrappedTimer m_Timer;
        /// <summary>
        /// This flag is set by Start and cleared by Stop. The finally block of Elapsed reads it to
        /// decide whether to schedule another tick.
        /// </summary>
        private bool m_Started;
        /// <summary>
        /// The queue is created in Start and disposed in Stop. ProcessMessageBrokerQueueData sends
        /// through it without a null check, so Start must run before any tick.
        /// </summary>
        private MessageQueueWrapper<HeliosMessagePayload> m_PostingQueue;
        private readonly ICdsDeclarationServiceClient m_CdsDeclarationServiceClient;

        #endregion

        #region Public Properties

        /// <summary>
        /// Gets or sets the interval (in minutes)
        /// </summary>
        public int Interval { get; set; }

        #endregion

        #region Ctor

        public OfflineImportDeclarationHeliosSynchronizationController(IServiceClientFactory serviceClientFactory, IHeliosGuaranteedMessageDeliveryServiceDataProvider dataProvider)
        {
            m_DataProvider = dataProvider;
            m_CdsDeclarationServiceClient = serviceClientFactory.GetServiceClient<ICdsDeclarationServiceClient>();
            // The default interval is one minute. Reset reads Interval each time it arms the
            // timer, so a change takes effect at the next re-arm.
            Interval = 1;
            m_Timer = new TimerFactory().GetTimer();
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Stops this instance.
        /// </summary>
        public void Stop()
        {
            Logger.Debug(x => x.Message("Stopping Message Delivery Reprocess Controller"));
            // The flag is cleared before the timer stops. A tick that is already running will then
            // see false in its finally block and will not arm the timer again.
            m_Started = false;
            StopTimer();
            // The null-conditional call lets Stop run even if Start was never called.
            m_PostingQueue?.Dispose();
        }

        /// <summary>
        /// Starts this instance.
        /// </summary>
        public void Start()
        {
            Logger.Debug(x => x.Message("Starting Message Delivery Reprocess Controller"));
            // Create the writing queue
            m_PostingQueue = MessageQueueWrapper<HeliosMessagePayload>.CreatePostingQueue(Settings.Default.HeliosGatewayOutBound);
            // Reset arms the first tick. The flag set afterwards is what allows each tick to
            // reschedule itself.
            Reset();
            m_Started = true;
        }

        /// <summary>
        /// Resets this instance.
        /// </summary>
        private void Reset()
        {
            StopTimer();
            Logger.Debug(x => x.Message("Creating a new guaranteed message delivery reprocess timer; interval is set for {0} minutes.", Interval));
            
            // The due time is Interval minutes in milliseconds, so 1 gives 60000. A period of -1
            // is passed, and repetition comes from Elapsed calling Reset. Convert.ToInt32 throws
            // OverflowException above int.MaxValue milliseconds, which is about 35791 minutes.
            m_Timer.Start(Elapsed, null, Convert.ToInt32(TimeSpan.FromMinutes(Interval).TotalMilliseconds), -1);

            Logger.Debug("Timer has started.");
        }

        /// <summary>
        /// Called when [elapsed].
        /// </summary>
        private void Elapsed(object state)
        {
            // The timer is stopped first, so a slow batch cannot be joined by another tick while
            // it runs.
            StopTimer();

            // Any exception, whether from fetching the list or from a single declaration, ends the
            // rest of the batch. It is logged rather than rethrown, and the remaining declarations
            // wait for the next tick.
            try
            {
                Logger.Debug(x => x.Message("About to invoke CDS Declaration service to GetCdsOfflineImportDeclarationsToUploadToHelios"));
                var offlineImportDeclarationsToUpload = m_CdsDeclarationServiceClient.GetCdsOfflineImportDeclarationsToUploadToHelios();
                Logger.Debug(x => x.Message("Found [{0}] OLI declarations to upload to Helios", offlineImportDeclarationsToUpload.Count));

                foreach (var offlineImportDeclaration in offlineImportDeclarationsToUpload)
                {
                    ProcessMessageBrokerQueueData(offlineImportDeclaration);
                }
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("An unexpected exception occurred when attempting to re-process message broker queue data").Exception(ex));
            }
            finally
            {
                // Because this runs in finally, the timer is re-armed after failures as well as
                // after successful batches.
                if (m_Started)
                {
                    Logger.Debug("Resetting the timer...");
                        
                    Reset();
                }
                else
                {
                    Logger.Debug("Service stopped, will not re-start the timer.");
                }
            }
        }

        /// <summary>
        /// Processes the message broker queue data.
        /// </summary>
        /// <param name="offlineImportDeclaration">The association.</param>
        private void ProcessMessageBrokerQueueData(ICdsOfflineImportDeclaration offlineImportDeclaration)
        {
            // Correlation data is looked up by declaration Id. A null result means no earlier
            // attempt has been recorded.
            var correlationData = m_DataProvider.GetCdsOfflineImportDeclarationCorrelationData(offlineImportDeclaration.Id);

            // don't re-process an association until a correlation hour has pasted
            if (correlationData != null)
            {
                if (correlationData.LastAttemptDateTime.HasValue)
                {
                    // Local time is compared against one hour ago. Example: with a last attempt at
                    // 10:30, a tick at 11:00 gets a cutoff of 10:00, and 10:30 is later than that,
                    // so the declaration is skipped. From about 11:31 the cutoff has passed 10:30
                    // and the declaration is sent again.
                    if (correlationData.LastAttemptDateTime.Value > DateTime.Now.AddHours(-1))
                    {
                        Logger.Debug(x => x.Message("Identified that the offline import declaration was forwarded to Helios within the last hour. Will not retry until an hour has been exceeded for OLI Declaration with ID: [{0}]", offlineImportDeclaration.Id));
                        return; // next...
                    }
                }
            }
            else
            {
                // A new record carries only the declaration Id. The upsert at the end of this
                // method stores it together with the attempt time.
                correlationData = new CdsOfflineImportDeclarationCorrelationData { CdsOfflineImportDeclarationId = offlineImportDeclaration.Id };
            }

            // Declarations flagged IsDeleted get a delete message, and all others get a save
            // message.
            var payload = offlineImportDeclaration.IsDeleted ? GetHeliosMessagePayloadToDeleteOfflineImportDeclaration(offlineImportDeclaration) : GetHeliosMessagePayloadToSaveOfflineImportDeclaration(offlineImportDeclaration);

            Logger.Debug(x => x.Message("Forwarding payload to Helios gateway"));

            // send message to Helios...
            m_PostingQueue.Send(payload);

            // The attempt time below is recorded only after Send returns. If Send throws, no
            // correlation update happens, the exception ends the batch in Elapsed, and the
            // declaration is tried again on the next tick with no hour wait.
            Logger.Debug(x => x.Message("Payload successfully sent"));

            // update the management data associated with the ossociation record
            correlationData.LastAttemptDateTime = DateTime.Now;

            // update the correlation data
            m_DataProvider.UpsertCdsOfflineImportDeclarationCorrelationData(correlationData);
        }

        /// <summary>
        /// The payload content is the wrapper serialised to JSON with Newtonsoft. A missing
        /// AuthorisedTrader or WarehouseSite leaves its field null instead of throwing. For
        /// DeclarationUcr, a reference "R" with part "2" becomes "R/2", while a null or empty part
        /// gives "R" alone.
        /// </summary>
        private HeliosMessagePayload GetHeliosMessagePayloadToSaveOfflineImportDeclaration(ICdsOfflineImportDeclaration offlineImportDeclaration)
        {
            Logger.Debug(x => x.Message("Constructing HeliosMessagePayload to save offline import declaration with MRN: [{0}]", offlineImportDeclaration.MovementReferenceNumber));

            var payloadWrapper = new OfflineImportDeclarationPayloadWrapper
            {
                OfflineImportDeclaration = new HeliosOfflineImportDeclaration
                {
                    MovementReferenceNumber = offlineImportDeclaration.MovementReferenceNumber,
                    AcceptanceDate = offlineImportDeclaration.OfflineAcceptanceDate,
                    AgentBranchReference = offlineImportDeclaration.AgentBranchReference,
                    AuthorisedTraderEori = offlineImportDeclaration.AuthorisedTrader?.Eori,
                    CustomsProcedure = offlineImportDeclaration.CustomsProcedureCode,
                    DeclarationType = offlineImportDeclaration.SubType,
                    DeclarationUcr = string.IsNullOrEmpty(offlineImportDeclaration.UniqueConsignmentReferencePart) ? offlineImportDeclaration.UniqueConsignmentReference : $"{offlineImportDeclaration.UniqueConsignmentReference}/{offlineImportDeclaration.UniqueConsignmentReferencePart}",
                    LocalReferenceNumber = offlineImportDeclaration.LocalReferenceNumber,
                    WarehouseAuthorisation = offlineImportDeclaration.WarehouseAuthorisation,
                    WarehouseSiteIdentifier = offlineImportDeclaration.WarehouseSite?.ShortCode
                }
            };

            // MessageAction and the RequestKey metadata hold the same action name. MessageType
            // marks the payload as an offline import declaration for both save and delete.
            var payload = new HeliosMessagePayload
            {
                CommunicationType = MessageCommunicationType.Unknown,
                MessageAction = "SaveOfflineImportDeclaration",
                MessageType = HeliosMessageType.OfflineImportDeclaration,
                MessageContent = JsonConvert.SerializeObject(payloadWrapper)
            };

            payload.AddMetaDataValue("RequestKey", "SaveOfflineImportDeclaration");
            payload.AddMetaDataValue("MovementReferenceNumber", offlineImportDeclaration.MovementReferenceNumber);
            // Only the save payload carries RowVersion. MovementReferenceNumber and
            // AssociatedEntityId appear in both save and delete metadata.
            payload.AddMetaDataValue("RowVersion", offlineImportDeclaration.RowVersion.ToString());
            payload.AddMetaDataValue("AssociatedEntityId", offlineImportDeclaration.Id.ToString());
            return payload;
        }

        /// <summary>
        /// The delete content is a small JSON object built by string interpolation and holds only
        /// the movement reference number. No declaration fields or RowVersion are included.
        /// </summary>
        private HeliosMessagePayload GetHeliosMessagePayloadToDeleteOfflineImportDeclaration(ICdsOfflineImportDeclaration offlineImportDeclaration)
        {
            Logger.Debug(x => x.Message("Constructing HeliosMessagePayload to delete offline import declaration with MRN: [{0}]", offlineImportDeclaration.MovementReferenceNumber));

            var payload = new HeliosMessagePayload
            {
                CommunicationType = MessageCommunicationType.Unknown,
                MessageAction = "DeleteOfflineImportDeclaration",
                MessageType = HeliosMessageType.OfflineImportDeclaration,
                MessageContent = $"{{ \"MovementReferenceNumber\": \"{offlineImportDeclaration.MovementReferenceNumber}\" }}"
            };

            payload.AddMetaDataValue("RequestKey", "DeleteOfflineImportDeclaration");
            payload.AddMetaDataValue("MovementReferenceNumber", offlineImportDeclaration.MovementReferenceNumber);
            payload.AddMetaDataValue("AssociatedEntityId", offlineImportDeclaration.Id.ToString());
            return payload;
        }

        /// <summary>
        /// Stops the timer.
        /// </summary>
        private void StopTimer()
        {
            // When there is no timer, this returns without logging or stopping anything.
            if (m_Timer == null)
            {
                return;
            }

            Logger.Debug("Disposing of the timer...");
            m_Timer.Stop();
            Logger.Debug("Stopped.");
        }

        #endregion
    }
}
