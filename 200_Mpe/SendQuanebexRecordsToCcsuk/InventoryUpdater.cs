namespace CYRETIX.Sequoia.Mpe.Quanebex.SendQuanebexRecordsToCcsuk
{
    using System;
    using System.Reflection;

    using CYRETIX.Common.Logging;
    using CYRETIX.Sequoia.Common.Domain.Entities;
    using CYRETIX.Sequoia.Common.Domain.Entities.Quanebex;
    using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
    using CYRETIX.Sequoia.Common.Domain.Validation;
    using CYRETIX.Sequoia.Mpe.Common.Communication;
    using CYRETIX.Sequoia.Mpe.Common.Messages;
    using CYRETIX.Sequoia.Mpe.Common.Proxies;
    using CYRETIX.Sequoia.Server.Client;

    using Microsoft.Practices.Unity;
    using CYRETIX.Sequoia.Client.Service.Contracts;
    using Common.Proxies;

    using EdiMessages;
    using CYRETIX.Sequoia.Common.Domain.Entities.Common;
    using System.Linq;

    /// <summary>
    /// provides functionality for updating inventory
    /// </summary>
    internal class InventoryUpdater
    {
        /// <summary>
        /// logging service
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(
        MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// cyretix unity container for dependency injection
        /// </summary>
        private readonly IUnityContainer m_UnityContainer;

        /// <summary>
        /// Initializes a new instance of the <see cref="InventoryUpdater"/> class.
        /// <param name="unityContainer">
        /// CYRETIX unity container
        /// </param>
        /// </summary>
        public InventoryUpdater(IUnityContainer unityContainer)
        {
            m_UnityContainer = unityContainer;
        }

        /// <summary>
        /// Processes the passed QUANEBEX inventory record
        /// </summary>
        /// <param name="proxy">
        /// Proxy for QUANEBEX Inventory Updater Task
        /// </param>
        /// <param name="entity">
        /// The search criteria.
        /// </param>
        /// <param name="userCredential">
        /// The user Credential.
        /// </param>
        /// <param name="lockToken">
        /// The lockToken.
        /// </param>
        public void SendRecordToCcsuk(IQuanebexServiceProxy proxy, ISequoiaEntity entity, ICredential userCredential, ILockToken lockToken)
        {
            IQuanebexInventory quanebexInventory;

            try
            {
                 quanebexInventory = (IQuanebexInventory)entity;

                var messageSender = m_UnityContainer.Resolve<MessageSender>();
                var eventPublisher = new EventPublisher();

                if (!MessageCanBeSent(quanebexInventory, proxy, userCredential))
                {
                    return;
                }

                InvokeQuanebexService(proxy, userCredential, lockToken, quanebexInventory, messageSender, eventPublisher);

                Logger.Debug(m => m.Message("Sending all queued messages to the outbound gateway(s)"));
                messageSender.SendAllQueuedMessages();
                
                Logger.Debug(m => m.Message("Sending all queued notifications to the publication service"));
                eventPublisher.SendAllQueuedNotifications();
            }
            catch (Exception ex)
            {
                Logger.Error(m => m.Message("An unexpected error occured.").Exception(ex));
                throw;
            }
        }

        /// <summary>
        /// Checks if message on QUANEBEX record can be sent.
        /// </summary>
        /// <param name="quanebexInventory">
        /// The Quanebex Inventory Record.
        /// </param>
        /// <param name="proxy">
        /// Proxy for QUANEBEX Inventory Updater Task.
        /// </param>
        /// <param name="userCredential">
        /// User's credentials.
        /// </param>
        /// <returns>
        /// True if message can be sent.
        /// </returns>
        private bool MessageCanBeSent(IQuanebexInventory quanebexInventory, IQuanebexServiceProxy proxy, ICredential userCredential)
        {
            DateTime? sanitisedStatus1 = SanitizeDateTime(quanebexInventory.Status1Set);
            DateTime? sanitisedCustomsSummaryTime = SanitizeDateTime(quanebexInventory.CustomsSummaryTime);

            DateTime? potentialExpiryDate = null;

            if (sanitisedCustomsSummaryTime.HasValue && sanitisedStatus1.HasValue)
            {
                potentialExpiryDate = SanitizeDateTime(
                    sanitisedCustomsSummaryTime.Value > sanitisedStatus1.Value
                    ? sanitisedCustomsSummaryTime.Value.AddDays(7)
                    : sanitisedStatus1.Value.AddDays(7));
            }

            Logger.Debug(x => x.Message(
                "Status 1 date: [{0}]",
                sanitisedStatus1.HasValue
                    ? sanitisedStatus1.Value.ToString("g")
                    : "not set"));

            Logger.Debug(x => x.Message(
               "Date Customs Status applied: [{0}]",
               sanitisedCustomsSummaryTime.HasValue
                   ? sanitisedCustomsSummaryTime.Value.ToString("g")
                   : "not set"));

            if (potentialExpiryDate.HasValue)
            {
                Logger.Debug(x => x.Message(
                "Date record expires on central inventory calculated to be: [{0}]",
                potentialExpiryDate.Value.ToString("g")));
            }

            if (!sanitisedCustomsSummaryTime.HasValue)
            {
                return true;
            }

            if (!sanitisedStatus1.HasValue)
            {
                if (quanebexInventory.PiecesReceived > quanebexInventory.PiecesExpected)
                {
                    return true;
                }

                if (this.IsRecordEquivalentToCustomsCleared(quanebexInventory))
                {
                    return SanitizeDateTime(DateTime.Now) <= sanitisedCustomsSummaryTime.Value.AddDays(180);
                }

                return false;
            }

            return this.MessageCanBeSentForRecordWithCustomsStatusAndStatus1Set(quanebexInventory, proxy, userCredential, potentialExpiryDate.Value);
        }

        /// <summary>
        /// Is Inventory record equivalent to customs cleared as worked out by based on SDC Code Id and Customs Status Id
        /// </summary>
        /// <param name="quanebexInventory">
        /// The Quanebex Inventory record.
        /// </param>
        /// <returns>
        /// True if passed inventory is a record that is equivalent to customs cleared.
        /// </returns>
        private bool IsRecordEquivalentToCustomsCleared(IQuanebexInventory quanebexInventory)
        {
            if (quanebexInventory.SdcCodeId.HasValue)
            {
                var secondarySdcCodeList = new Guid[]
                                            {                                                
                                                // SD
                                                new Guid("1ff5ba53-3393-459d-826d-9ac700d3f31d"),
                                                // SDX                                                
                                                new Guid("93da18d7-21ab-472a-aa13-9ac700d3e2c0")
                                            };

                if (secondarySdcCodeList.Contains(quanebexInventory.SdcCodeId.Value))
                {
                    return true;
                }
            }

            if (!quanebexInventory.CustomsStatusId.HasValue)
            {
                return false;
            }

            var acceptableCustomsStatusCodes = new[]
                                                   {
                                                       // CC
                                                       new Guid("045192A5-5BD8-41A6-9396-9B2A00A20164"),
                                                       // CD
                                                       new Guid("A642767A-DEE3-4E14-AFF2-9B2A00A20BD4"),
                                                       // LC
                                                       new Guid("82BC0355-0709-424B-A4F7-9B2A00A2823D"),
                                                       // LE
                                                       new Guid("DCB88739-C406-489A-80DD-9B2A00A27065"),
                                                       // LP
                                                       new Guid("5CA7D512-DB9B-42CD-B169-9B2A00A278C5"),
                                                       // LPR
                                                       new Guid("14A1C4A3-EB5C-4F75-8028-9B2A00A2682B"),
                                                       // ZLP
                                                       new Guid("BABAF95D-777E-4C2E-9E2C-9B2A00AB7942"),
                                                       // ZLVL
                                                       new Guid("C9C41D07-DE68-407B-B9B0-9B2A00A289D8")
                                                   };
            return acceptableCustomsStatusCodes.Contains(quanebexInventory.CustomsStatusId.Value);
        }

        /// <summary>
        /// Is record equivalent to customs cleared based on SDC Code Id and Customs Status Id BUT passed expiration date.
        /// </summary>
        /// <param name="quanebexInventory">
        /// QUANEBEX Inventory record.
        /// </param>
        /// <param name="proxy">
        /// QUANEBEX Inventory proxy.
        /// </param>
        /// <param name="userCredential">
        /// The user's credentials.
        /// </param>
        /// <param name="expirationDate">
        /// The record's expiration date.
        /// </param>
        /// <returns>
        /// True if record is not equivalent to customs cleared or expiration date has expired.
        /// False if record is equivalent to customs cleared and the expiration date has not yet expired
        /// </returns>
        private bool MessageCanBeSentForRecordWithCustomsStatusAndStatus1Set(IQuanebexInventory quanebexInventory, IQuanebexServiceProxy proxy, ICredential userCredential, DateTime expirationDate)
        {
            if (!this.IsRecordEquivalentToCustomsCleared(quanebexInventory))
            {
                return true;
            }

            if (SanitizeDateTime(DateTime.Now) <= expirationDate)
            {
                return true;
            }

            this.CheckReleaseNoteRequired(quanebexInventory, proxy, userCredential);

            return false;
        }

        /// <summary>
        /// Print release note if it is required.
        /// Release note is only required if all pieces are received.
        /// </summary>
        /// <param name="quanebexInventory">
        /// QUANEBEX Inventory record.
        /// </param>
        /// <param name="proxy">
        /// QUANEBEX Inventory proxy.
        /// </param>
        /// <param name="userCredential">
        /// The user's credentials.
        /// </param>
        private void CheckReleaseNoteRequired(IQuanebexInventory quanebexInventory, IQuanebexServiceProxy proxy, ICredential userCredential)
        {
            if (quanebexInventory.Status1Set.HasValue)
            {
                if (quanebexInventory.PiecesExpected.HasValue && quanebexInventory.PiecesExpected.Value == quanebexInventory.PiecesReceived)
                {
                    if (quanebexInventory.Status2Set.HasValue && quanebexInventory.Status2Set.Value)
                    {
                        // Send Release Note - Status 2 occurred
                        m_UnityContainer.Resolve<IReleaseNotePrinter>().PrintReleaseNote(quanebexInventory, proxy, userCredential);
                    }
                }
            }
        }

        /// <summary>
        /// Invokes service to process record
        /// </summary>
        /// <param name="proxy">
        /// The quanebex service proxy.
        /// </param>
        /// <param name="userCredential">
        /// The user credentials.
        /// </param>
        /// <param name="lockToken">
        /// The lock token.
        /// </param>
        /// <param name="quanebexInventory">
        /// The quanebex inventory record.
        /// </param>
        /// <param name="messageSender">
        /// The CYRETIX message sender object.
        /// </param>
        /// <param name="eventPublisher">
        /// The CYRETIX event publisher object.
        /// </param>
        private void InvokeQuanebexService(IQuanebexServiceProxy proxy, ICredential userCredential, ILockToken lockToken, IQuanebexInventory quanebexInventory, MessageSender messageSender, EventPublisher eventPublisher)
        {
            Logger.Debug(m => m.Message("Calling into DoSendRecordtoCcsuk which performs processing of QUANEBEX record(s)."));
            this.ProcessQuanebexRecords(quanebexInventory, userCredential, messageSender, eventPublisher, proxy);

            Logger.Debug(m => m.Message("Saving changes to QUANEBEX record(s)"));
            proxy.UpdateInventory(quanebexInventory, lockToken);

            Logger.Debug(m => m.Message("Completing transaction scope"));
        }

        /// <summary>
        /// Processes the passed QUANEBEX record
        /// </summary>
        /// <param name="entity">
        /// The QUANEBEX entity (record) to process
        /// </param>
        /// <param name="userCredential">
        /// The user credential to use for processing
        /// </param>
        /// <param name="messageSender">
        /// The message sender to use in processing (for EDI message processing)
        /// </param>
        /// <param name="eventPublisher">
        /// Event publisher to use for publishing events 
        /// </param>
        /// <param name="quanebexServiceProxy">
        /// The proxy to the WCF service
        /// </param>
        private void ProcessQuanebexRecords(
            IQuanebexInventory entity,
            ICredential userCredential,
            MessageSender messageSender,
            EventPublisher eventPublisher,
            IQuanebexServiceProxy quanebexServiceProxy)
        {
            var context = new InventoryUpdaterInformation(m_UnityContainer, entity, userCredential);

            this.ResetInventoryErrorStatus(context);

            if (!context.QuanebexInventory.QuanebexInventoryStatusId.HasValue)
            {
                throw new InvalidOperationException("QUANEBEX Inventory record has no status - unable to determine what should be done with it.");
            }
            
            if ((context.QuanebexInventory.QuanebexInventoryStatusId.Value == new Guid("A44326E1-A4E7-46EC-B227-9CB500BF8976"))
                || (context.QuanebexInventory.QuanebexInventoryStatusId.Value == new Guid("AFAC7AE4-B6B1-4401-B22B-9CC400AA143E")))
            {
                context.ProcessingInstruction = this.CreateSuperiorRecord(context, messageSender, eventPublisher);
            }
            else if (context.QuanebexInventory.QuanebexInventoryStatusId.Value == new Guid("2E341656-17EB-458D-91F4-9D4100B1AC93"))
            {
                context.ProcessingInstruction = this.CreateUnidentifiedFreightRecord(context, messageSender, eventPublisher);
            }
            else if (context.QuanebexInventory.QuanebexInventoryStatusId.Value == new Guid("2CC0E4E5-A50E-4C1B-B188-9CB500C01ACC"))
            {
                context.ProcessingInstruction = this.DeleteSuperiorAndSubordinateRecords(context, messageSender, eventPublisher);
            }
            else if (context.QuanebexInventory.DataModified)
            {
                context.ProcessingInstruction = this.ProcessRecordModified(context, messageSender, eventPublisher, quanebexServiceProxy);
            }
            else
            {
                context.ProcessingInstruction = this.NothingToDoWithSuperiorRecord(context);    
            }

            this.ProcessNextInstruction(context, messageSender, eventPublisher, userCredential, quanebexServiceProxy);
        }

        /// <summary>
        /// Performs processing based on the 'ProcessingInstructions' stored in the passed context
        /// </summary>
        /// <param name="context">
        /// The context to use for the processing
        /// </param>
        /// <param name="messageSender">
        /// The message sender .
        /// </param>
        /// <param name="eventPublisher">
        /// The event publisher.
        /// </param>
        /// <param name="userCredential">
        /// The user credential.
        /// </param>
        /// <param name="quanebexServiceProxy">
        /// The proxy to the WCF services
        /// </param>
        private void ProcessNextInstruction(
            InventoryUpdaterInformation context,
            MessageSender messageSender,
            EventPublisher eventPublisher,
            ICredential userCredential,
            IQuanebexServiceProxy quanebexServiceProxy)
        {
            switch (context.ProcessingInstruction)
            {
                case ProcessingInstruction.ProcessHouseRecords:
                    Logger.Debug(m => m.Message("Now processing house records..."));
                    foreach (var quanebexInventory in context.QuanebexInventory.SubordinateRecords)
                    {
                        m_UnityContainer.Resolve<HouseInventoryUpdater>().ProcessHouseRecords(
                            quanebexInventory,
                            context.Credential,
                            messageSender,
                            eventPublisher,
                            quanebexServiceProxy);
                    }

                    break;
                case ProcessingInstruction.ProcessSplitRecord:
                    Logger.Debug(m => m.Message("Now processing split records..."));
                    if (context.SplitsRequireAmendment)
                    {
                        m_UnityContainer.Resolve<SplitInventoryUpdater>().ProcessSplitRecords(
                            context.QuanebexInventory,
                            userCredential,
                            messageSender,
                            eventPublisher);
                    }
                    else
                    {
                        Logger.Debug(m => m.Message("No split records to process..."));
                        foreach (var split in context.QuanebexInventory.SubordinateRecords)
                        {
                            this.CheckReleaseNoteRequired(split, quanebexServiceProxy, userCredential);
                        }
                    }
                    
                    break;
                case ProcessingInstruction.ProcessBasicRecord:
                    Logger.Debug(m => m.Message("Updating basic record after amendment..."));
                    m_UnityContainer.Resolve<InventoryRecordPostProcessor>().UpdateAfterAmendment(context.QuanebexInventory, quanebexServiceProxy, context.Credential);
                    break;
                case ProcessingInstruction.StopProcessing:
                    Logger.Debug(m => m.Message("No further records to process..."));
                    this.FinishProcessing(context);
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// Logs message to say processing on record has finished.
        /// </summary>
        /// <param name="context">
        /// The current context
        /// </param>
        private void FinishProcessing(InventoryUpdaterInformation context)
        {
            Logger.Debug(m => m.Message("Finished processing record: {0}-{1} HAWB:{2} SRF:{3} ([{4}])", context.QuanebexInventory.AirWaybillPrefix, context.QuanebexInventory.AirWaybillMaster, context.QuanebexInventory.AirWaybillHouse, context.QuanebexInventory.AirWaybillSplitReference, context.QuanebexInventory.Id));
        }

        /// <summary>
        /// Method for create the superior record
        /// </summary>
        /// <param name="context">
        /// The context of the record being processed
        /// </param>
        /// <param name="messageSender">
        /// The message sender to use when creating the QUANEBEX record
        /// </param>
        /// <param name="eventPublisher">
        /// The event publisher .
        /// </param>
        /// <returns>
        /// The next <see cref="ProcessingInstruction"/> to be actioned
        /// </returns>
        private ProcessingInstruction CreateSuperiorRecord(InventoryUpdaterInformation context, MessageSender messageSender, EventPublisher eventPublisher)
        {
            ProcessingInstruction processingInstruction;

            Logger.Debug(m => m.Message("Creating superior record (this could be a master or a basic."));
            Logger.Debug(m => m.Message("Record: {0}-{1} ([{2}])", context.QuanebexInventory.AirWaybillPrefix, context.QuanebexInventory.AirWaybillMaster, context.QuanebexInventory.Id));
            Logger.Debug("Creating, populating and sending an EDI message...");
            m_UnityContainer
            .Resolve<EdiMessageSender>()
            .CreateAndSend(new InventoryUpdaterSendOptionsCreator().MakeSendOptions(context, "FRI"), messageSender, context.QuanebexInventory, context.Credential);

            Logger.Debug(m => m.Message("Message sent to gateway - setting status on QUANEBEX record..."));
            processingInstruction = this.SetStatusAfterSuperiorRecordCreated(context);

            Logger.Debug(m => m.Message("Sending notification that FRI message has been sent (queued)"));
            eventPublisher.PublishToMulticast("cuscarFriMessageSent", context.QuanebexInventory, EventPublisher.SendAction.Publish);

            Logger.Debug(m => m.Message("Finished processing creation for superior record: {0}-{1} ([{2}])", context.QuanebexInventory.AirWaybillPrefix, context.QuanebexInventory.AirWaybillMaster, context.QuanebexInventory.Id));

            return processingInstruction;
        }

        /// <summary>
        /// Method for create an unidentified freight record
        /// </summary>
        /// <param name="context">
        /// The context of the record being processed
        /// </param>
        /// <param name="messageSender">
        /// The message sender to use when creating the QUANEBEX record
        /// </param>
        /// <param name="eventPublisher">
        /// The event publisher .
        /// </param>
        /// <returns>
        /// The next <see cref="ProcessingInstruction"/> to be actioned
        /// </returns>
        private ProcessingInstruction CreateUnidentifiedFreightRecord(InventoryUpdaterInformation context, MessageSender messageSender, EventPublisher eventPublisher)
        {
            Logger.Debug(m => m.Message("Creating Unidentified Freight record."));
            Logger.Debug(m => m.Message("Record: {0}-{1} ([{2}])", context.QuanebexInventory.AirWaybillPrefix, context.QuanebexInventory.AirWaybillMaster, context.QuanebexInventory.Id));
            Logger.Debug("Creating, populating and sending an EDI message...");
            m_UnityContainer.Resolve<EdiMessageSender>().CreateAndSend(new InventoryUpdaterSendOptionsCreator().MakeSendOptions(context, "FRC"), messageSender, context.QuanebexInventory, context.Credential);

            Logger.Debug(m => m.Message("Message sent to gateway - setting status on QUANEBEX record..."));
            this.SetStatusAfterUnidentifiedFreightRecordCreated(context);

            eventPublisher.PublishToMulticast("cuscarFrcMessageSent", context.QuanebexInventory, EventPublisher.SendAction.Publish);

            Logger.Debug(m => m.Message("Finished processing creation for unidentified freight record: {0}-{1} ([{2}])", context.QuanebexInventory.AirWaybillPrefix, context.QuanebexInventory.AirWaybillMaster, context.QuanebexInventory.Id));

            Logger.Debug(m => m.Message("Will not attempt to process house records as an unidentified frieght consignment cannot have any."));
            return ProcessingInstruction.ProcessBasicRecord;
        }

        /// <summary>
        /// Performs processing on a pre-arrival/ freight offload/ frighter manifest record which is a candidate to become an unidentified freight record
        /// </summary>
        /// <param name="context">
        /// The context to use for the processing
        /// </param>
        private void SetStatusAfterUnidentifiedFreightRecordCreated(InventoryUpdaterInformation context)
        {
            if (context.QuanebexInventory.PiecesExpected == null || context.QuanebexInventory.PiecesExpected == 0)
            {
                this.SetInventoryStatusAndLog(context.QuanebexInventory, "0A8A2C5F-B239-4CAE-BCED-9B2A0098B3AA", "Unidentified freight Quanebex record is 'Freight only' - setting status to goods discrepancy");
            }
            else
            {
                this.SetInventoryStatusAndLog(context.QuanebexInventory, "4FB53EDA-B189-43C3-935C-9D4000A4F428", "Unidentified freight created - setting status to 'Unidentified freight'");
            }
        }

        /// <summary>
        /// Performs processing on a record just created as the record is a superior record
        /// </summary>
        /// <param name="context">
        /// The record being processed
        /// </param>
        /// <returns>
        /// The next <see cref="ProcessingInstruction"/> to be actioned
        /// </returns>
        private ProcessingInstruction SetStatusAfterSuperiorRecordCreated(InventoryUpdaterInformation context)
        {
            if (context.QuanebexInventory.QuanebexInventoryStatusId == new Guid("AFAC7AE4-B6B1-4401-B22B-9CC400AA143E"))
            {
                this.SetInventoryStatusAndLog(context.QuanebexInventory, "EBADB96A-1C33-4390-B1E2-9CA800FDC188", "Superior Quanebex record is to be split, updating it's staus to 'Awaiting split' as it has now been created.");
                return ProcessingInstruction.ProcessSplitRecord;
            }

            if (context.QuanebexInventory.IsPreArrival)
            {
                this.SetInventoryStatusAndLog(context.QuanebexInventory, "B50BD23F-A48D-40DE-BDA5-9D3E00E448D2", "Superior Quanebex record is PreArrival, setting status to 'Prearrival created'");
            }
            else
            {
                if (context.QuanebexInventory.PiecesExpected == null || context.QuanebexInventory.PiecesExpected == 0)
                {
                    this.SetInventoryStatusAndLog(context.QuanebexInventory, "0A8A2C5F-B239-4CAE-BCED-9B2A0098B3AA", "Superior Quanebex record is 'Freight only' - setting status to goods discrepancy");
                    return ProcessingInstruction.StopProcessing;
                }

                this.SetInventoryStatusAndLog(context.QuanebexInventory, "D2137EB1-D5C0-447A-87D1-9CB500DF7458", "Setting Superior Quanebex record to Consignment created.");
            }

            if (context.QuanebexInventory.SubordinateRecords.Any())
            {
                return ProcessingInstruction.ProcessHouseRecords;
            }

            return ProcessingInstruction.ProcessBasicRecord;
        }

        /// <summary>
        /// Sets passed QUANEBEX Inventory record to the status Id provided and also logs the message passed
        /// </summary>
        /// <param name="inventoryRecord">
        /// The inventory record to update
        /// </param>
        /// <param name="statusId">
        /// The status Id to set for the inventory record passed
        /// </param>
        /// <param name="messagetoLog">
        /// The message to log
        /// </param>
        private void SetInventoryStatusAndLog(IQuanebexInventory inventoryRecord, string statusId, string messagetoLog)
        {
            Logger.Debug(m => m.Message(messagetoLog));
            inventoryRecord.QuanebexInventoryStatusId = new Guid(statusId);
            inventoryRecord.DataModified = false;
        }

        /// <summary>
        /// Nothing to do with the record
        /// </summary>
        /// <param name="context">
        /// The current context
        /// </param>
        /// <returns>
        /// The next <see cref="ProcessingInstruction"/> to be actioned
        /// </returns>
        private ProcessingInstruction NothingToDoWithSuperiorRecord(InventoryUpdaterInformation context)
        {
            Logger.Debug(m => m.Message("No processing required for record: {0}-{1} ([{2}])", context.QuanebexInventory.AirWaybillPrefix, context.QuanebexInventory.AirWaybillMaster, context.QuanebexInventory.Id));
            return GetNextProcessingAction(context);
        }

        /// <summary>
        /// Finds the next processing instruction
        /// </summary>
        /// <param name="context">
        /// The current context
        /// </param>
        /// <returns>
        /// The next processing step
        /// </returns>
        private static ProcessingInstruction GetNextProcessingAction(InventoryUpdaterInformation context)
        {
            if (context.HasSplits)
            {
                return ProcessingInstruction.ProcessSplitRecord;
            }

            return context.HasHouses ? ProcessingInstruction.ProcessHouseRecords : ProcessingInstruction.ProcessBasicRecord;
        }

        /// <summary>
        /// Process a house record amendment, with possible creation and deletion of records
        /// </summary>
        /// <param name="context">
        /// The context to use for processing
        /// </param>
        /// <param name="messageSender">
        /// The message sender .
        /// </param>
        /// <param name="eventPublisher">
        /// The event publisher.
        /// </param>
        /// <param name="quanebexServiceProxy">
        /// The quanebex Service Proxy.
        /// </param>
        /// <returns>
        /// The next <see cref="ProcessingInstruction"/> to be actioned
        /// </returns>
        private ProcessingInstruction ProcessRecordModified(InventoryUpdaterInformation context, MessageSender messageSender, EventPublisher eventPublisher, IQuanebexServiceProxy quanebexServiceProxy)
        {
            if (!CanEtfsInventoryRecordBeModified(context.QuanebexInventory))
            {
                Logger.Debug(m => m.Message("No processing required (Status prohibits amendment) for record: {0}-{1} ([{2}])", context.QuanebexInventory.AirWaybillPrefix, context.QuanebexInventory.AirWaybillMaster, context.QuanebexInventory.Id));
                context.QuanebexInventory.DataModified = false;
            }
            else
            {
                Logger.Debug(m => m.Message("Updating superior record (this could be a master or a basic."));
                Logger.Debug(m => m.Message("Record: {0}-{1} ([{2}])", context.QuanebexInventory.AirWaybillPrefix, context.QuanebexInventory.AirWaybillMaster, context.QuanebexInventory.Id));
                Logger.Debug("Creating, populating and sending an EDI message...");
                m_UnityContainer.Resolve<EdiMessageSender>().CreateAndSend(new InventoryUpdaterSendOptionsCreator().MakeSendOptions(context, "FRC"), messageSender, context.QuanebexInventory, context.Credential);

                Logger.Debug(m => m.Message("Message sent to gateway - setting status on QUANEBEX record..."));
                m_UnityContainer.Resolve<InventoryRecordPostProcessor>().UpdateAfterAmendment(context.QuanebexInventory, quanebexServiceProxy, context.Credential);

                eventPublisher.PublishToMulticast("cuscarFrcMessageSent", context.QuanebexInventory, EventPublisher.SendAction.Publish);
                Logger.Debug(m => m.Message("Finished processing amendment for superior record: {0}-{1} ([{2}])", context.QuanebexInventory.AirWaybillPrefix, context.QuanebexInventory.AirWaybillMaster, context.QuanebexInventory.Id));
            }

            context.QuanebexInventory.DataModified = false;
            return GetNextProcessingAction(context);
        }

        /// <summary>
        /// Deletes master record and subsequently deletes basic or subordinate master and basic records.
        /// </summary>
        /// <param name="context">
        /// The context to use for processing
        /// </param>
        /// <param name="messageSender">
        /// The message sender .
        /// </param>
        /// <param name="eventPublisher">
        /// The event publisher.
        /// </param>
        /// <returns>
        /// The next <see cref="ProcessingInstruction"/> to be actioned
        /// </returns>
        private ProcessingInstruction DeleteSuperiorAndSubordinateRecords(InventoryUpdaterInformation context, MessageSender messageSender, EventPublisher eventPublisher)
        {
            if (!CanEtfsInventoryRecordBeModified(context.QuanebexInventory))
            {
                Logger.Debug(m => m.Message("Cannot delete record due to customs status."));
                return ProcessingInstruction.StopProcessing;
            }
            
            if (context.QuanebexInventory.SubordinateRecords.Count == 0)
            {
                SendDeletionMessage(context, context.QuanebexInventory, messageSender);
            }
            else
            {
                DeleteSubordinateRecords(context, messageSender);
            }

            eventPublisher.PublishToMulticast("cuscarFrxMessageSent", context.QuanebexInventory, EventPublisher.SendAction.Publish);
            return ProcessingInstruction.StopProcessing;
        }

        /// <summary>
        /// Deletes subordinate records
        /// </summary>
        /// <param name="parentContext">
        /// The parent context to use for deleting the subordinate records
        /// </param>
        /// <param name="messageSender">
        /// The message sender 
        /// </param>
        private void DeleteSubordinateRecords(InventoryUpdaterInformation parentContext, MessageSender messageSender)
        {
            foreach (var subordinateQuanebexInventory in parentContext.QuanebexInventory.SubordinateRecords.ToArray())
            {
                SendDeletionMessage(parentContext, subordinateQuanebexInventory, messageSender);
            }

            parentContext.QuanebexInventory.IsRecordDeleted = true;
        }

        /// <summary>
        /// Sends deletion message for QUANEBEX Inventory Record passed
        /// </summary>
        /// <param name="context">
        /// The context to use for sending the deletion message .
        /// </param>
        /// <param name="recordToDelete">
        /// The record to send the deletion message to
        /// </param>
        /// <param name="messageSender">
        /// The message sender .
        /// </param>
        private void SendDeletionMessage(InventoryUpdaterInformation context, IQuanebexInventory recordToDelete, MessageSender messageSender)
        {
            Logger.Debug(x => x.Message("Deleting Record: {0}-{1} HSE:{2} ([{3}])", recordToDelete.AirWaybillPrefix, recordToDelete.AirWaybillMaster, recordToDelete.AirWaybillHouse, recordToDelete.Id));

            Logger.Debug("Creating, populating and sending an EDI message...");
            m_UnityContainer
                .Resolve<EdiMessageSender>()
                .CreateAndSend(new InventoryUpdaterSendOptionsCreator().MakeSendOptions(context, "FRX"), messageSender, recordToDelete, context.Credential);

            recordToDelete.IsRecordDeleted = true;
            Logger.Debug(m => m.Message("Message sent to gateway."));
        }

        /// <summary>
        /// Determine whether the passed QUANEBEX inventory record can be amended
        /// </summary>
        /// <param name="quanebexInventory">
        /// The inventory record
        /// </param>
        /// <returns>
        /// True if the inventory record can be changed, false otherwise
        /// </returns>
        private static bool CanEtfsInventoryRecordBeModified(IQuanebexInventory quanebexInventory)
        {
            if (quanebexInventory.CustomsStatusId.HasValue)
            {
                return (quanebexInventory.CustomsStatusId.Value == new Guid("BABAF95D-777E-4C2E-9E2C-9B2A00AB7942"))
                   || (quanebexInventory.CustomsStatusId.Value == new Guid("C9C41D07-DE68-407B-B9B0-9B2A00A289D8"));
            }

            return true;
        }

        /// <summary>
        /// Reset inventory status from InspecStatusMessageError to status if its ConsignmentCreated.
        /// </summary>
        /// <param name="context">
        /// Inventory updater information.
        /// </param>
        private void ResetInventoryErrorStatus(InventoryUpdaterInformation context)
        {
            if (context.QuanebexInventory.QuanebexInventoryStatusId == new Guid("CDCEC09A-0078-4022-9688-9CA800FE77E4"))
            {
                this.SetInventoryStatusAndLog(context.QuanebexInventory, "D2137EB1-D5C0-447A-87D1-9CB500DF7458", "Inventory status reset to 'Consignment Created'");
            }
        }

        /// <summary>
        /// Ignore the time part of the passed date time objects to ensure that date comparisons are accurate
        /// </summary>
        /// <param name="dateTimeToCheck">
        /// The date time to check.
        /// </param>
        /// <returns>
        /// Nullable date time value with the time part removed.
        /// </returns>
        private DateTime? SanitizeDateTime(DateTime? dateTimeToCheck)
        {
            return !dateTimeToCheck.HasValue ? (DateTime?)null : new DateTime(dateTimeToCheck.Value.Year, dateTimeToCheck.Value.Month, dateTimeToCheck.Value.Day);
        }

        /// <summary>
        /// Ignore the time part of the passed date time objects to ensure that date comparisons are accurate
        /// </summary>
        /// <param name="dateTimeToCheck">
        /// The date time to check.
        /// </param>
        /// <returns>
        /// Date time value with the time part removed.
        /// </returns>
        private DateTime SanitizeDateTime(DateTime dateTimeToCheck)
        {
            return new DateTime(dateTimeToCheck.Year, dateTimeToCheck.Month, dateTimeToCheck.Day); 
        }
    }
}
