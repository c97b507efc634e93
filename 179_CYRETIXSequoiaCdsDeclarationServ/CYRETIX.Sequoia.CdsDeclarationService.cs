/*
 * Implements four operations of a CDS declaration service contract, converting request DTOs to
 * domain objects through mappers backed by m_DomainEntitiesProvider, calling m_DataProvider for
 * storage, and mapping the results back into response contracts. Saving a notification finds the
 * matching declaration by local reference number and writes a message log entry, while reading
 * errors loads a stored message and converts its error list. Listing templates can be narrowed to
 * one account. Saving a template validates it, checks its row version, stamps audit fields from
 * the caller's credential, stores it and then invalidates the template lookup cache. Some failures
 * are logged and answered with an empty response, while template save failures are thrown as typed
 * WCF faults.
 */
using System;
using System.Linq;
using System.ServiceModel;
using CYRETIX.Sequoia.Service.Common.Extensions;
using CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts;

namespace CYRETIX.Sequoia.CdsDeclarationService
{
    public partial class CdsDeclarationService : CYRETIX.Sequoia.Service.Contracts.CdsService.ServiceContracts.ICdsDeclarationService
    {
        /// <summary>
        /// Links an incoming notification to its declaration by local reference number and stores
        /// it as a message log entry. Every path returns an empty response.
        /// </summary>
        public virtual CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts.SaveDeclarationNotificationMessageResponse SaveDeclarationNotificationMessage(CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts.SaveDeclarationNotificationMessageRequest request)
        {
            CYRETIX.Sequoia.Common.Domain.Entities.Cds.ICdsMessageNotification cdsMessageNotification = CYRETIX.Sequoia.Service.Contracts.CdsService.Mappers.CdsMessageNotificationDtoMapper.ToDomain(request.MessageNotification.CdsMessageNotification, m_DomainEntitiesProvider);
            int CDSMessageLogId = request.MessageNotification.MessageLogId;
            // A null result means no stored declaration has this local reference number.
            System.Nullable<System.Guid> cdsDeclarationId = m_DataProvider.GetCdsDeclarationIdMatchingLrn(cdsMessageNotification.LocalReferenceNumber);
            // An unmatched notification is only logged as an error. Nothing is saved and no fault
            // is raised.
            if ((cdsDeclarationId.HasValue == false))
            {
                Logger.Error(x => x.Message(string.Format("No CDS Declaration found matching LRN [{0}]", cdsMessageNotification.LocalReferenceNumber), new object[0]));
                return new CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts.SaveDeclarationNotificationMessageResponse();
            }
            // Wraps the raw Guid in an ICdsDeclaration-typed identifier so the mapped log entry
            // refers to that declaration.
            CYRETIX.Sequoia.Common.Domain.Events.IEntityIdentifier cdsDeclarationIdentifier = m_DomainEntitiesProvider.MakeEntityIdentifier<CYRETIX.Sequoia.Common.Domain.Entities.Cds.ICdsDeclaration>(cdsDeclarationId.Value);
            // The message log id comes from the request rather than from the mapped notification,
            // so both are passed in.
            CYRETIX.Sequoia.DataProvider.Contracts.Model.ICdsMessageData cdsMessageData = new CYRETIX.Sequoia.CdsDeclarationService.MessageNotification.CdsNotificationMessageMapper().MapMessageData(cdsMessageNotification, cdsDeclarationIdentifier, CDSMessageLogId);
            m_DataProvider.SaveCdsMessageLog(cdsMessageData);
            return new CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts.SaveDeclarationNotificationMessageResponse();
        }

        /// <summary>
        /// Loads a stored notification message by identifier and returns its errors as DTOs. Any
        /// missing piece yields a response whose Errors is left unset.
        /// </summary>
        public virtual CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts.GetDeclarationErrorsFromMessageResponse GetDeclarationErrorsFromMessage(CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts.GetDeclarationErrorsFromMessageRequest request)
        {
            CYRETIX.Sequoia.Common.Domain.Events.IEntityIdentifier messageIdentifier = CYRETIX.Sequoia.Service.Contracts.Events.Mappers.EntityIdentifierDtoMapper.ToDomain(request.MessageIdentifier, m_DomainEntitiesProvider);
            // Guid.Empty is treated as an unset identifier, and the data provider is not called.
            if (messageIdentifier.Id == System.Guid.Empty)
            {
                Logger.Error(x => x.Message("CDS Declaration Message Id is not set.", new object[0]));
                return new CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts.GetDeclarationErrorsFromMessageResponse();
            }
            CYRETIX.Sequoia.DataProvider.Contracts.Model.ICdsMessageData messageData = m_DataProvider.GetCdsMessage(messageIdentifier.Id);
            if (messageData.Notification == null)
            {
                Logger.Debug(x => x.Message(string.Format("Data provider returned no CDS Declaration Notification Message for Id:[{0}].", messageIdentifier.Id), new object[0]));
                return new CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts.GetDeclarationErrorsFromMessageResponse();
            }
            // A notification without an error list is handled the same way as a missing
            // notification, and logs the same text.
            if (messageData.Notification.Errors == null)
            {
                Logger.Debug(x => x.Message(string.Format("Data provider returned no CDS Declaration Notification Message for Id:[{0}].", messageIdentifier.Id), new object[0]));
                return new CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts.GetDeclarationErrorsFromMessageResponse();
            }
            Logger.Debug(x => x.Message(string.Format("Getting Errors from CDS Declaration Notification Message for Id:[{0}].", messageIdentifier.Id), new object[0]));
            // The error mapper is created for each call. It turns the stored errors into domain
            // errors, and each of those is then converted to a DTO and collected into a list.
            CYRETIX.Sequoia.CdsDeclarationService.CdsMessageImplementation.GetErrorsFromNotificationMessageImpl errorMapper = new CYRETIX.Sequoia.CdsDeclarationService.CdsMessageImplementation.GetErrorsFromNotificationMessageImpl(m_DomainEntitiesProvider);
            return new CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts.GetDeclarationErrorsFromMessageResponse()
            {
                Errors = errorMapper.GetErrorsFromMessage(messageData.Notification.Errors).Select(x => CYRETIX.Sequoia.Service.Contracts.CdsService.Mappers.CdsErrorDtoMapper.ToDto(x)).ToList()
            };
        }

        /// <summary>
        /// Returns template information, either for one account or for all accounts when
        /// AccountIdentifier is null.
        /// </summary>
        public virtual CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts.GetCdsDeclarationTemplateInformationResponse GetCdsDeclarationTemplates(CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts.GetCdsDeclarationTemplateInformationRequest request)
        {
            if (request.AccountIdentifier != null)
            {
                Logger.Debug(x => x.Message("Calling data provider to get CDS Declaration Templates Information, For AccountID: [{0}]", new object[] {
                    request.AccountIdentifier.EntityId
                }));
            }
            else
            {
                Logger.Debug(x => x.Message("Calling data provider to get all CDS Declaration Templates Information", new object[0]));
            }
            // The null-conditional passes a null entity id when no account was given, which
            // matches the "all templates" branch logged above.
            System.Collections.Generic.IList<CYRETIX.Sequoia.DataProvider.Contracts.Model.ICdsDeclarationTemplateInformationData> data = m_DataProvider.GetCdsDeclarationTemplates(request.AccountIdentifier?.EntityId);
            var result = new CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts.GetCdsDeclarationTemplateInformationResponse();
            // A null or empty result skips mapping, leaving CdsDeclarationTemplatesInformation at
            // whatever the new response holds by default.
            if (data != null)
            {
                if (data.Any() == true)
                {
                    Logger.Debug(x => x.Message("Mapping data to CDS Declaration Template Information.", new object[0]));
                    // Mapping happens in two steps: data models become client
                    // CdsDeclarationTemplateInformation objects, which are then turned into DTOs.
                    System.Collections.Generic.IList<CYRETIX.Sequoia.Server.Client.CdsService.CdsDeclarationTemplateInformation> cdsDeclarationTemplatesInformation = MapDataToCdsDeclarationTemplatesInformation(data);
                    Logger.Debug(x => x.Message("Mapping CDS Declaration Template Information to DTO.", new object[0]));
                    
                    var templatesInformationDto = MapCdsDeclarationTemplatesInformationToDto(cdsDeclarationTemplatesInformation);
                    
                    result.CdsDeclarationTemplatesInformation = templatesInformationDto;
                }
            }
            return result;
        }

        /// <summary>
        /// Order matters here: validation runs first, then the concurrency check, then audit
        /// stamping, the save, and finally cache invalidation.
        /// </summary>
        public virtual CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts.SaveDeclarationTemplateResultResponse SaveCdsDeclarationTemplate(CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts.SaveDeclarationTemplateRequest request)
        {
            CYRETIX.Sequoia.Common.Domain.Entities.Cds.ICdsDeclarationTemplate cdsDeclarationTemplate = CYRETIX.Sequoia.Service.Contracts.CdsService.Mappers.CdsDeclarationTemplateDtoMapper.ToDomain(request.DeclarationTemplate, m_DomainEntitiesProvider);
            Logger.Debug(x => x.Message("Received a request to SaveDeclarationTemplate with Name: [{0}]", new object[] {
                request.DeclarationTemplate.Name
            }));

            //Perform Model validation on declaretion template couse of required fields 
            System.Collections.Generic.IList<string> validationErrors = ValidateCdsDeclarationTemplate(cdsDeclarationTemplate);

            // Any validation message aborts the save before the credential or data provider is
            // touched. The fault carries the full list of messages.
            if (validationErrors.Any() == true)
            {
                throw new FaultException<CdsDeclarationTemplateValidationFault>(
                    new CdsDeclarationTemplateValidationFault()
                    {
                        ValidationErrors = validationErrors
                    },
                    new FaultReason("CDS Declaration Template is Invalid"));
            }

            // The credential may be null, and each later use checks for that.
            CYRETIX.Sequoia.Common.Domain.Entities.Identity.ICredential credential = OperationContext.Current.GetCredential(m_DomainEntitiesProvider);

            // A non-empty Id means an update of an existing template, and Guid.Empty means a new
            // one.
            if (cdsDeclarationTemplate.Id != System.Guid.Empty)
            {
                System.Nullable<int> currentRowVersion = m_DataProvider.GetRowVersionOfDeclarationTemplate(cdsDeclarationTemplate.Id);
                int rowVersion = cdsDeclarationTemplate.RowVersion;
                // A conflict needs a stored version greater than the client's. For example, stored
                // 5 against sent 4 fails, 4 against 4 passes, and no stored row (null, read as 0)
                // passes. The non-short-circuit & evaluates both operands.
                bool rowVersionConflict = currentRowVersion.GetValueOrDefault() > rowVersion & currentRowVersion.HasValue;
                if (rowVersionConflict)
                {
                    throw new FaultException<CdsDeclarationTemplateUpdateConflictFault>(new CdsDeclarationTemplateUpdateConflictFault(), new FaultReason("Current row version is greater"));
                }
            }
            else
            {
                // New templates take their creator from the credential, or Guid.Empty when there
                // is none.
                cdsDeclarationTemplate.CreatedBy = credential != null ? credential.UserId : System.Guid.Empty;
                cdsDeclarationTemplate.CreatedOn = System.DateTime.Now;
            }

            // With a credential, the caller always becomes ModifiedBy. CreatedBy and CreatedOn are
            // backfilled only if CreatedBy is still empty, which can only be an update sent
            // without a creator, because new templates were already stamped above.
            if (credential != null)
            {
                cdsDeclarationTemplate.ModifiedBy = new System.Nullable<System.Guid>(credential.UserId);
                if (cdsDeclarationTemplate.CreatedBy == System.Guid.Empty)
                {
                    cdsDeclarationTemplate.CreatedBy = cdsDeclarationTemplate.ModifiedBy.Value;
                    cdsDeclarationTemplate.CreatedOn = System.DateTime.Now;
                }
            }
            // ModifiedOn is set on every save using local time.
            cdsDeclarationTemplate.ModifiedOn = System.DateTime.Now;
            // The save result supplies the primary key, which is needed for new templates, and the
            // new row version. The client should send that version back on its next save to pass
            // the conflict check.
            CYRETIX.Sequoia.DataProvider.Contracts.Model.ISaveCdsDeclarationTemplateResultData result = DoSaveCdsDeclarationTemplate(cdsDeclarationTemplate);
            CYRETIX.Sequoia.Common.Domain.Events.IEntityIdentifier resultingDeclarationTemplateIdentifier = m_DomainEntitiesProvider.MakeEntityIdentifier<CYRETIX.Sequoia.Common.Domain.Entities.Cds.ICdsDeclarationTemplate>(result.PrimaryKey);
            // The lookup cache for templates is cleared after the save so that later lookups see
            // the new or changed template.
            InvalidateLookupCache(typeof(CYRETIX.Sequoia.Common.Domain.Entities.Lookup.ICdsDeclarationTemplateLookup));
            return new CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts.SaveDeclarationTemplateResultResponse()
            {
                SaveResult = new CYRETIX.Sequoia.Service.Contracts.CdsService.Dto.SaveCdsDeclarationTemplateResultDto()
                {
                    RowVersion = result.RowVersion,
                    TemplateIdentifier = CYRETIX.Sequoia.Service.Contracts.Events.Mappers.EntityIdentifierDtoMapper.ToDto(resultingDeclarationTemplateIdentifier)
                }
            };
        }
    }
}
