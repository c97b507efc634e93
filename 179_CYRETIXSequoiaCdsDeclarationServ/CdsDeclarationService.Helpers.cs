namespace CYRETIX.Sequoia.CdsDeclarationService
{
    #region Namespaces

    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.ServiceModel;

    using CYRETIX.Common;
    using CYRETIX.Common.Logging;
    using CYRETIX.Common.Threading;
    using CYRETIX.Common.Xml;
    using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
    using CYRETIX.Sequoia.Common.Domain.Entities;
    using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
    using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
    using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
    using CYRETIX.Sequoia.Common.Domain.Entities.PrintService;
    using CYRETIX.Sequoia.Common.Domain.Events;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using CYRETIX.Sequoia.Common.Domain.Validation;
    using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand;
    using CYRETIX.Sequoia.Common.Msmq;
    using CYRETIX.Sequoia.CdsDeclarationService.CdsMessageImplementation;
    using CYRETIX.Sequoia.CdsDeclarationService.Message;
    using CYRETIX.Sequoia.DataProvider.Contracts;
    using CYRETIX.Sequoia.DataProvider.Contracts.Model;
    using CYRETIX.Sequoia.Server.Client;
    using CYRETIX.Sequoia.Server.Client.EntityLinkingService;
    using CYRETIX.Sequoia.Server.Client.PublicationService;
    using CYRETIX.Sequoia.Service.Common;
    using CYRETIX.Sequoia.Service.Common.FaultHandling;
    using CYRETIX.Sequoia.Service.Common.Extensions;
    using CYRETIX.Sequoia.Service.Common.WorkerThreadPool;
    using CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts;
    using CYRETIX.Sequoia.Service.Contracts.CdsService.ServiceContracts;
    using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
    using CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers;
    using CYRETIX.Sequoia.Service.Contracts.PrintClientService.Mappers;

    using Properties;

    #endregion

    public partial class CdsDeclarationService : ICdsDeclarationService
    {
        #region Private Methods

        /// <summary>
        /// Gets the tax types used in the declaration.
        /// </summary>
        /// <param name="itemTaxList">The item tax list.</param>
        /// <returns></returns>
        private Dictionary<string, ICdsTaxTypeLookup> GetTaxTypesUsedInTheDeclaration(IList<ICdsItemLevelTax> itemTaxList)
        {
            var taxTypesUsedInTheDeclaration = new Dictionary<string, ICdsTaxTypeLookup>();

            var distinctTaxCodes = itemTaxList.SelectMany(x => x.TaxDetails.Select(y => y.TypeCode))
                                              .Distinct()
                                              .ToList();

            foreach (string taxCode in distinctTaxCodes)
            {
                string queryCriteria = string.Format("Code = '{0}'", taxCode);
                ICdsTaxTypeLookup cdsTaxType = m_LookupService.GetSingleLookup<ICdsTaxTypeLookup>(queryCriteria);

                if (cdsTaxType != null)
                {
                    taxTypesUsedInTheDeclaration.Add(taxCode, cdsTaxType);
                }
            }

            return taxTypesUsedInTheDeclaration;
        }

        /// <summary>
        /// Serialises the reference data and place it in a queue to be picked up by Report Engine for printing.
        /// </summary>
        /// <param name="referenceData">The reference data.</param>
        private static void SerialiseAndSendReferenceData(IReportReferenceData referenceData)
        {
            var byteReferenceData = Utilities.BinarySerializeObject(ReportReferenceDataDtoMapper.ToDto(referenceData));

            try
            {
                string queueName = Settings.Default.ReportEngineQueueName;

                if (string.IsNullOrEmpty(queueName))
                {
                    throw new InvalidOperationException("No queue name defined");
                }

                Logger.Debug(x => x.Message("About to create posting queue"));
                MessageQueueWrapper<byte[]> queueWrapper =MessageQueueWrapper<byte[]>.CreatePostingQueue(queueName);

                Logger.Debug(x => x.Message("About to send serialised rerefernce data in message queue"));
                queueWrapper.Send(byteReferenceData);
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("An unexpected error occurred {0}", ex.Message));
            }
        }

        /// <summary>
        /// Maps the message data.
        /// </summary>
        /// <param name="messagesToMap">The messages to map.</param>
        /// <param name="localReferenceNumber">The local reference number.</param>
        /// <returns></returns>
        private IList<ICdsMessage> MapMessageData(IList<ICdsMessageData> messagesToMap, string localReferenceNumber)
        {
            IList<ICdsMessage> mappedMessages = new List<ICdsMessage>();

            foreach (ICdsMessageData message in messagesToMap)
            {
                var cdsMessage = m_DomainEntitiesProvider.CreateSequoiaEntity<ICdsMessage>();
                cdsMessage.Id = message.CdsMessageLogId;
                cdsMessage.MessageId = message.MessageLogId;
                cdsMessage.MessageAction = message.MessageAction;
                cdsMessage.MessageType = message.MessageType;
                cdsMessage.CreationDate = message.CreatedOn;
                cdsMessage.LocalReferenceNumber = localReferenceNumber;
                cdsMessage.HeliosMessageId = message.HeliosMessageId;

                if (message.Request != null)
                {
                    cdsMessage.Request = m_MessageRequestMapperFactory.GetMapper(message.MessageType).MapMessage(message.Request, message.CdsDeclarationId);
                }

                if (message.Notification != null)
                {
                    cdsMessage.Notification = CreateNewNotificationMessage(message.Notification);
                }

                mappedMessages.Add(cdsMessage);
            }

            return mappedMessages;
        }

        /// <summary>
        /// Creates the new notification message.
        /// </summary>
        /// <param name="notificationData">The notification data.</param>
        /// <returns></returns>
        private ICdsMessageNotification CreateNewNotificationMessage(ICdsMessageNotificationData notificationData)
        {
            var mapper = new MessageNotificationMapper(m_DomainEntitiesProvider);
            ICdsMessageNotification notification = mapper.MapNotificationMessage(notificationData);

            return notification;
        }

        /// <summary>
        /// Shoulds the send deletion request to helios.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <param name="cdsDeclarationInformation">The CDS declaration information.</param>
        /// <returns></returns>
        private bool ShouldSendDeletionRequestToHelios(DeleteCdsDeclarationRequest request, ICdsDeclarationInformationData cdsDeclarationInformation)
        {
            // CDS244 Exclude these data statuses
            // (1) Authorised for movement (A5D1C13A-04D8-46FD-B9B7-0C4709386AD5)
            // (2) Arrival notified (08102C5D-79CD-435B-99CE-A8F00101283F)
            // (3) Arrival accepted (CE4617EC-29C3-4B99-A640-A8F0010176F6)
            // (4) Movement accepted (DA57AC15-53A8-4770-8A67-A8F001018299)
            // (5) Submission received (EC11601A-6241-4D5A-BA23-A8F001019562)
            // (6) Submission accepted (FC4C2802-88FD-4D4C-BF05-A8F001019041)
            var excludedCdsDeclarationStatusIds = new[]
            {
                Guid.Parse("A5D1C13A-04D8-46FD-B9B7-0C4709386AD5"),
                Guid.Parse("08102C5D-79CD-435B-99CE-A8F00101283F"),
                Guid.Parse("CE4617EC-29C3-4B99-A640-A8F0010176F6"),
                Guid.Parse("DA57AC15-53A8-4770-8A67-A8F001018299"),
                Guid.Parse("EC11601A-6241-4D5A-BA23-A8F001019562"),
                Guid.Parse("FC4C2802-88FD-4D4C-BF05-A8F001019041")
            };

            if (excludedCdsDeclarationStatusIds.Contains(cdsDeclarationInformation.DeclarationStatusId)
                || !string.IsNullOrEmpty(cdsDeclarationInformation.MovementReferenceNumber))
            {
                // CDS245 Display notification - Supersession required
                if (string.IsNullOrEmpty(request.SupersedingMovementReferenceNumber)
                    && string.IsNullOrEmpty(request.ReasonForDeletion))
                {
                    var fault = new ReasonForDeletionRequiredFault();
                    throw new FaultException<ReasonForDeletionRequiredFault>(fault, "Cannot request a CDS declaration deletion, reason for deletion is required");
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Checks if the CDS declaration can be deleted.
        /// </summary>
        /// <param name="cdsDeclarationInformationData">The CDS declaration information data.</param>
        /// <returns>True if the CDS declaration can be deleted.</returns>
        private bool CanDeclarationBeDeleted(ICdsDeclarationInformationData cdsDeclarationInformationData)
        {
            // CDS 249
            if (!string.IsNullOrEmpty(cdsDeclarationInformationData.MovementReferenceNumber))
            {
                var fault = new UnableToDeleteCdsDeclarationFault();
                throw new FaultException<UnableToDeleteCdsDeclarationFault>(fault, "Cannot delete a CDS declaration which has a Movement Reference Number allocated");
            }

            // Excep4n - CDS FR-94 - A declaration that has been rejected may be deleted.
            if (Guid.Parse("C45AAB4C-F32C-4515-B45E-74CA799C99A3") == cdsDeclarationInformationData.DeclarationStatusId)
            {
                return AllowDeletionForASpecificRejectionMessage(cdsDeclarationInformationData);
            }

            // Check for 'submitted' (E198572E-D087-44CA-8D5C-A8A5009ABBD3) and 'id lodged' (B8586E89-30F9-410F-A891-BC7F969BB07E) statuses.
            if (!new[] { Guid.Parse("E198572E-D087-44CA-8D5C-A8A5009ABBD3"), Guid.Parse("B8586E89-30F9-410F-A891-BC7F969BB07E") }.Contains(cdsDeclarationInformationData.DeclarationStatusId))
            {
                ICdsDeclarationStatusLookup statusLookup = m_LookupService.GetSingleLookup<ICdsDeclarationStatusLookup>(String.Format("Id = '{0}'", cdsDeclarationInformationData.DeclarationStatusId));
                var fault = new UnableToDeleteCdsDeclarationFault();
                throw new FaultException<UnableToDeleteCdsDeclarationFault>(fault, String.Format("Cannot delete a declaration with a status of: [{0}]", statusLookup.Description));
            }
            return true;
        }

        /// <summary>
        /// We want allow deletion only for a specific rejection message:
        /// 2070133 - One or more Article should have at least one Sensitive Goods Code.
        /// If we find a CDS12003 then we stop the process - user must received the exclamation that a message has been sent to the Helios and a LRN assigned.
        /// </summary>
        /// <param name="cdsDeclarationInformationData">the CDS information data</param>
        /// <returns>true if the message has been rejected by CDS</returns>
        private bool AllowDeletionForASpecificRejectionMessage(ICdsDeclarationInformationData cdsDeclarationInformationData)
        {
            List<ICdsMessageData> list = m_DataProvider.GetDeclarationMessages(cdsDeclarationInformationData.CdsDeclarationId).OrderBy((ICdsMessageData x) => x.CreatedOn).ToList<ICdsMessageData>();
            var cdsMessage = list.LastOrDefault((ICdsMessageData x) => "REJ".Equals(x.MessageType, StringComparison.OrdinalIgnoreCase));

            if (cdsMessage == null)
            {
                return true;
            }

            var getErrorsFromNotification = new GetErrorsFromNotificationMessageImpl(m_DomainEntitiesProvider);

            // Get the errors.
            IList<ICdsError> cdsErrorList = getErrorsFromNotification.GetErrorsFromMessage(cdsMessage.Notification.Errors);
            foreach (var error in cdsErrorList)
            {
                if (!string.IsNullOrEmpty(error.ErrorMessage) && error.ErrorMessage.Contains("CDS12003"))
                {
                    var fault = new CdsDeclarationStateDoesNotAllowDeletionFault();
                    throw new FaultException<CdsDeclarationStateDoesNotAllowDeletionFault>(fault, "Declaration cannot be deleted as LRN has been lodged with CDS.");
                }
            }
            return true;
        }

        /// <summary>
        /// Gets the next available part number that is not currently in use against a given Declaration in the UCR system.
        /// </summary>
        /// <param name="partNumbersAssociatedToDucr">The part numbers associated to ducr.</param>
        private int? TryToFindUnusedPartNumber(IList<int> partNumbersAssociatedToDucr)
        {
            // START form 1 because the default part number is always one
            for (int possibleUnusedDuplicateUcrPartNumber = 1; possibleUnusedDuplicateUcrPartNumber < 999; possibleUnusedDuplicateUcrPartNumber++)
            {
                if (!partNumbersAssociatedToDucr.Contains(possibleUnusedDuplicateUcrPartNumber))
                {
                    return possibleUnusedDuplicateUcrPartNumber;
                }
            }

            return null;
        }

        /// <summary>
        /// Publishes the job link publish/subscribe events for associated declaration.
        /// </summary>
        /// <param name="declarationIdentifier">The declaration identifier.</param>
        private void PublishJobUpdateMessageForAssociatedDeclaration(IEntityIdentifier declarationIdentifier, ICredential credential)
        {
            if (declarationIdentifier == null)
            {
                return;
            }

            var linkingServiceClient = m_ServiceClientFactory.GetServiceClient<IEntityLinkingServiceClient>();

            linkingServiceClient.Credential = credential;

            Logger.Debug(x => x.Message("About to attempt to invoke the entity linking service to get job linked to CDS declaration"));
            IEntityIdentifier jobIdentifier = linkingServiceClient.GetJobLinkedToCdsDeclaration(declarationIdentifier);

            if (jobIdentifier == null)
            {
                Logger.Debug(x => x.Message("No job linked to declaration with ID matching: [{0}] found. No need to publish JobLinksUpdate message", declarationIdentifier.Id));
                return;
            }

            Logger.Debug(x => x.Message("About to publish job links update message for JobID: [{0}]", jobIdentifier.Id));
            PublishPubSubMessage(jobIdentifier, "jobLinksUpdate");
        }

        /// <summary>
        /// Validates the crm declaration default.
        /// </summary>
        /// <param name="cdsCrmDeclarationDefault">The CDS CRM declaration default.</param>
        private void ValidateCrmDeclarationDefault(ICdsCrmDeclarationDefault cdsCrmDeclarationDefault)
        {
            var validationContext = new ValidationContext
            {
                ValidationLevel = ValidationLevel.Error,
                ValidationMode = ValidationMode.UpToSpecifiedLevel,
                ValidationType = ValidationType.Commit,
                
            };

            IList<IValidationError> validationErrors = cdsCrmDeclarationDefault.Validate(validationContext).ToList();

             if(validationErrors.Any())
             {
                 var validationFault = new CdsCrmDeclarationDefaultValidationFault()
                                       {
                                           ValidationErrors = validationErrors.Select(x => x.ErrorMessage).ToList()
                                       };

                 throw new FaultException<CdsCrmDeclarationDefaultValidationFault>(validationFault);
             }

            // fault is the account is not the same - we can have only one declarant per migration database
            if (cdsCrmDeclarationDefault.IsDeclarant)
            {
                Guid? declarantAccountId = m_DataProvider.GetPrimaryDeclarantAccountId();

                if (declarantAccountId.HasValue && declarantAccountId.Value != Guid.Empty && declarantAccountId.Value != cdsCrmDeclarationDefault.Account.Id)
                {
                    throw new FaultException<CdsDeclarantAlreadySetFault>(new CdsDeclarantAlreadySetFault());
                }
            }
        }

        /// <summary>
        /// Validates the CDS offline import declaration.
        /// </summary>
        /// <param name="objectToValidate">The object to validate.</param>
        private IList<string> ValidateCdsOfflineImportDeclaration(ICdsOfflineImportDeclaration objectToValidate)
        {
            IList<string> errorMessages = new List<string>();

            var validationContext = new ValidationContext
                                        {
                                            ValidationLevel = ValidationLevel.Error,
                                            ValidationMode = ValidationMode.UpToSpecifiedLevel,
                                            ValidationType = ValidationType.Commit,
                                        };

            IList<IValidationError> validationErrors = objectToValidate.Validate(validationContext).ToList();
            foreach (IValidationError error in validationErrors)
            {
                errorMessages.Add(error.ErrorMessage);
            }

            return errorMessages;

        }

        /// <summary>
        /// Gets the credential from operation context.
        /// </summary>
        /// <param name="context">The context.</param>
        /// <returns></returns>
        private ICredential GetCredentialFromOperationContext(OperationContext context)
        {
            ICredential credential = context.GetCredential(m_DomainEntitiesProvider);

            if (credential == null)
            {
                Logger.Debug(x => x.Message("No Credentials found in the request headers."));
            }
            return credential;
        }

        /// <summary>
        /// Sends the pub sub event.
        /// </summary>
        /// <param name="identifier">The identifier.</param>
        /// <param name="eventName">Name of the event.</param>
        private void PublishPubSubMessage(IEntityIdentifier identifier, string eventName)
        {
            byte[] serializedPayload = Utilities.BinarySerializeObject(identifier);

            PublishMessage(serializedPayload, eventName);
        }

        /// <summary>
        /// Publishes the message.
        /// </summary>
        /// <param name="serializedPayload">The serialized payload.</param>
        /// <param name="eventName">Name of the event.</param>
        private void PublishMessage(byte[] serializedPayload, string eventName)
        {
            var message = new PublicationMessage()
            {
                Sender = "CdsDeclarationService",
                EventOperation = eventName,
                Recepient = "multicast",
                Content = serializedPayload
            };

            
            PublisherService.PublishMessageSync(message);
        }

        /// <summary>
        /// Invalidates the lookup cache.
        /// </summary>
        /// <param name="type">The type.</param>
        private void InvalidateLookupCache(Type type)
        {
            Logger.Debug(x => x.Message(@"Invalidating lookup cache for type of [{0}]", type));

            var eventArgs = new InvalidateCacheArgs(type);
            string serialisedEventArgs = m_XmlSerialization.SerializeObjectToXml(eventArgs);

            PublisherService.PublishMessageSync("CdsDeclarationService", "multicast", serialisedEventArgs, "InvalidateLookupCache");
        }

        /// <summary>
        /// Do Update Cds Declaration Status
        /// </summary>
        /// <param name="declarationId">declaration id.</param>
        /// <param name="cdsDeclarationStatusLookupDto">Cds Declaration Status Lookup Dto.</param>
        /// <param name="statusDateTime">The time when the status was updated (according to the client)</param>
        private void DoUpdateCdsDeclarationStatus(Guid declarationId, CdsDeclarationStatusLookupDto cdsDeclarationStatusLookupDto, DateTime statusDateTime)
        {
            ICdsDeclarationStatusLookup cdsDeclarationStatusLookup = CdsDeclarationStatusLookupDtoMapper.ToDomain(cdsDeclarationStatusLookupDto, m_DomainEntitiesProvider);

            Logger.Debug(x => x.Message("Fetching credential to determine if ModifiedBy can be updated"));
            ICredential credential = GetCredentialFromOperationContext(OperationContext.Current);
            m_DataProvider.UpdateCdsDeclarationStatus(declarationId, cdsDeclarationStatusLookup.Id, statusDateTime, credential == null || credential.UserId == Guid.Empty ? (Guid?) null : credential.UserId);

            IEntityIdentifier cdsDeclarationIdentifier = m_DomainEntitiesProvider.MakeEntityIdentifier<ICdsDeclaration>(declarationId);
            PerformLowPriorityProcessesAsync(cdsDeclarationIdentifier, cdsDeclarationStatusLookup, credential);
        }

        /// <summary>
        /// Performs the low priority processes asynchronous.
        /// </summary>
        /// <param name="cdsDeclarationIdentifier">The CDS declaration identifier.</param>
        /// <param name="declarationStatus"></param>
        private void PerformLowPriorityProcessesAsync(IEntityIdentifier cdsDeclarationIdentifier, ICdsDeclarationStatusLookup declarationStatus, ICredential credential)
        {
            m_ThreadPoolWrapper.QueueUserWorkItem((obj) =>
                {
                    SafeUpdateCdsDeclarationJobTaskToCompletedIfRequired(cdsDeclarationIdentifier, declarationStatus, credential);

                    SafePublishJobUpdateMessageForAssociatedDeclaration(cdsDeclarationIdentifier, credential);

                    UpdateCdsDeclarationDataWarehouseDb(cdsDeclarationIdentifier);

                    PublishCdsDeclarationUpdatedPubSubEvent(cdsDeclarationIdentifier);
                });
        }
        #endregion
    }
}
