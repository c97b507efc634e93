/*
 * Collects the conversion and validation helpers shared by the CRM service operations. These cover
 * converters between domain entities, data-provider records and DTOs, and a numeric-to-enum
 * mapping for note alert levels. They also cover account relationship validation and the publisher
 * call that invalidates cached account lookups. The domain-to-data converters copy same-named
 * properties with ValueInjecter's InjectFrom, then set the id and account id by hand, since those
 * names differ between the models. The data-to-domain mappers go the other way through the domain
 * entities provider. The static Logger field serves every part of this partial class.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.ServiceModel;
using CYRETIX.Common.Logging;
using CYRETIX.Common.Xml;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Entities.Crm;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Enum;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand;
using CYRETIX.Sequoia.CrmService;
using CYRETIX.Sequoia.CrmService.Model;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.Server.Client.PublicationService;
using CYRETIX.Sequoia.Service.Common.FaultHandling;
using CYRETIX.Sequoia.Service.Common.PerformanceCounters;
using CYRETIX.Sequoia.Service.Common.WorkerThreadPool;
using CYRETIX.Sequoia.Service.Contracts.CdsService.Dto;
using CYRETIX.Sequoia.Service.Contracts.CdsService.Mappers;
using CYRETIX.Sequoia.Service.Contracts.CrmService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.CrmService.Dto;
using CYRETIX.Sequoia.Service.Contracts.CrmService.Mappers;
using CYRETIX.Sequoia.Service.Contracts.CrmService.ServiceContracts;
using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
using CYRETIX.Sequoia.Service.Contracts.Events.Mappers;
using Microsoft.Practices.Unity;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.CrmService
{
    public partial class CrmService : ICrmService
    {
        #region Fields
        /// <summary>
        /// The logger is static, so one instance is shared by all service instances and all parts
        /// of the partial class. Its name comes from the declaring type, resolved by reflection
        /// during type initialisation.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);
        #endregion

        #region Context Converters




        /// <summary>
        /// Builds one new data record per domain reference, so an empty input gives an empty list.
        /// Id maps to CdsDocumentCertificateAuthorisationAdditionalReferenceId and Account.Id maps
        /// to AccountId. An item with a null Account fails with a NullReferenceException.
        /// </summary>
        private IList<ICrmCdsDocumentCertificateAuthorisationAdditionalReferenceData> ConvertDocumentCertificateAuthorisationAdditionalReferenceToData(
            IList<ICrmCdsDocumentCertificateAuthorisationAdditionalReference> documentCertificateAuthorisationAdditionalReferences)
        {
            IList<ICrmCdsDocumentCertificateAuthorisationAdditionalReferenceData> cdsDocumentCertificateAuthorisationAdditionalReferenceDatas =
                new List<ICrmCdsDocumentCertificateAuthorisationAdditionalReferenceData>();

            foreach (ICrmCdsDocumentCertificateAuthorisationAdditionalReference crmCdsDocumentCertificateAuthorisationAdditionalReference in
                documentCertificateAuthorisationAdditionalReferences)
            {
                var crmCdsDocumentCertificateAuthorisationAdditionalReferenceData =
                    new CrmCdsDocumentCertificateAuthorisationAdditionalReferenceData();

                // InjectFrom runs first, so the explicit id and account assignments below override
                // whatever it copied.
                crmCdsDocumentCertificateAuthorisationAdditionalReferenceData
                    .InjectFrom(crmCdsDocumentCertificateAuthorisationAdditionalReference);

                crmCdsDocumentCertificateAuthorisationAdditionalReferenceData.CdsDocumentCertificateAuthorisationAdditionalReferenceId =
                    crmCdsDocumentCertificateAuthorisationAdditionalReference.Id;
                crmCdsDocumentCertificateAuthorisationAdditionalReferenceData.AccountId = crmCdsDocumentCertificateAuthorisationAdditionalReference
                    .Account.Id;

                cdsDocumentCertificateAuthorisationAdditionalReferenceDatas.Add(crmCdsDocumentCertificateAuthorisationAdditionalReferenceData);
            }

            return cdsDocumentCertificateAuthorisationAdditionalReferenceDatas;
        }

        /// <summary>
        /// Uses the same pattern as the reference converter: Id becomes CdsAdditionalInformationId
        /// and Account.Id becomes AccountId. SaveCdsAdditionalInformationInternal calls it only
        /// with a non-empty list.
        /// </summary>
        private IList<ICrmCdsAdditionalInformationData> ConvertAdditionalInformationToData(IList<ICrmCdsAdditionalInformation> additionalInformationList)
        {
            IList<ICrmCdsAdditionalInformationData> cdsAdditionalInformationDataList = new List<ICrmCdsAdditionalInformationData>();

            foreach (ICrmCdsAdditionalInformation crmCdsAdditionalInformation in additionalInformationList)
            {
                var crmCdsAdditionalInformationData = new CrmCdsAdditionalInformationData();

                crmCdsAdditionalInformationData.InjectFrom(crmCdsAdditionalInformation);

                crmCdsAdditionalInformationData.CdsAdditionalInformationId = crmCdsAdditionalInformation.Id;
                crmCdsAdditionalInformationData.AccountId = crmCdsAdditionalInformation.Account.Id;

                cdsAdditionalInformationDataList.Add(crmCdsAdditionalInformationData);
            }

            return cdsAdditionalInformationDataList;
        }

        /// <summary>
        /// Maps the stored numeric level to the enum. For example, 0 gives Critical, 1 gives
        /// Warning and 2 gives Information. Any other value throws ArgumentException, so one bad
        /// row makes MapCrmAccountNoteFromData fail for that note.
        /// </summary>
        private AccountNoteAlertLevel GetAlertLevel(int alertLevel)
        {
            switch (alertLevel)
            {
                case 0:
                    return AccountNoteAlertLevel.Critical;
                case 1:
                    return AccountNoteAlertLevel.Warning;
                case 2:
                    return AccountNoteAlertLevel.Information;
                default:
                    throw new ArgumentException("alertLevel");
            }
        }
        #endregion Context Converters

        private void ValidateCdsAccountRelationship(ICdsAccountRelationship cdsAccountRelationship, IEntityIdentifier accountIdentifier, List<string> validationErrors)
        {
            // Uses the same error-level, commit-type context as the additional information save.
            var validationContext = new ValidationContext
            {
                ValidationLevel = ValidationLevel.Error,
                ValidationMode = ValidationMode.UpToSpecifiedLevel,
                ValidationType = ValidationType.Commit
            };

            // The entity's own rule failures are appended as messages to the caller's list. The
            // party check then adds to the same list, so the caller gets both kinds of errors
            // together.
            var validationResults = cdsAccountRelationship.Validate(validationContext).ToList();

            validationErrors.AddRange(validationResults.Select(validationResult => validationResult.ErrorMessage).ToList());

            ValidateCustomerAccountRelationship(cdsAccountRelationship, accountIdentifier, validationErrors);
        }

        private void ValidateCustomerAccountRelationship(ICdsAccountRelationship cdsAccountRelationship, IEntityIdentifier accountIdentifier, IList<string> validationErrors)
        {
            // Customer, Importer and Exporter are dereferenced directly and must be present, while
            // Buyer and Seller are optional. For example, an account that appears only as Buyer
            // passes; an account in none of the five roles produces one error.
            var allowedAccounts = new List<Guid>
            {
                cdsAccountRelationship.Customer.Id,
                cdsAccountRelationship.Importer.Id,
                cdsAccountRelationship.Exporter.Id
            };

            if (cdsAccountRelationship.Buyer != null)
            {
                allowedAccounts.Add(cdsAccountRelationship.Buyer.Id);
            }

            if (cdsAccountRelationship.Seller != null)
            {
                allowedAccounts.Add(cdsAccountRelationship.Seller.Id);
            }

            if (!allowedAccounts.Contains(accountIdentifier.Id))
            {
                // The account's display name is fetched only on failure. It is looked up through a
                // filter string built from the Guid, and the result is used without a null check.
                IAccountLookup entity = m_LookupService.GetSingleLookup<IAccountLookup>(string.Format("Id = '{0}'", accountIdentifier.Id));

                validationErrors.Add($"{entity.Name} must be entered as a party in the relationship");
            }
        }

        /// <summary>
        /// Serialises an InvalidateCacheArgs for IAccountLookup to XML. It then publishes the
        /// message through PublishMessageSync as a multicast with message type
        /// InvalidateLookupCache.
        /// </summary>
        private void ClearAccountLookupCache()
        {
            var eventData = new InvalidateCacheArgs(typeof(IAccountLookup));
            var invalidateMessage = m_XmlSerialization.SerializeObjectToXml(eventData);

            m_PublisherServiceClient.PublishMessageSync("CrmService", "multicast", invalidateMessage, "InvalidateLookupCache");
        }

        /// <summary>
        /// Account DTO conversion uses m_LookupServerService, whereas the address conversion below
        /// uses m_LookupService.
        /// </summary>
        private AccountDto ConvertAccountDataToDto(IAccountData accountData)
        {
            return AccountDataExtensions.ToDto(accountData, m_LookupServerService);
        }

        private AccountAddressDto ConvertAccountAddressDataToDto(IAccountAddressData accountAddressData)
        {
            return AccountAddressDataExtensions.ToDto(accountAddressData, m_LookupService);
        }

        /// <summary>
        /// These wrappers bind the static DTO mappers to this service's m_DomainEntitiesProvider,
        /// so callers pass only the DTO.
        /// </summary>
        private ICdsAccountRelationship MapCdsAccountRelationshipFromDto(CdsAccountRelationshipDto dto)
        {
            return CdsAccountRelationshipDtoMapper.ToDomain(dto, m_DomainEntitiesProvider);
        }

        private IEntityIdentifier MapEntityIdentifierFromDto(EntityIdentifierDto entityIdentifierDto)
        {
            return EntityIdentifierDtoMapper.ToDomain(entityIdentifierDto, m_DomainEntitiesProvider);
        }

        private ICrmAccountNote MapCrmAccountNoteFromData(ICrmAccountNoteData crmAccountNoteData)
        {
            // Only the id, alert level, client note and account name are set; other members of the
            // note keep their defaults. GetAlertLevel throws on an unknown level.
            var crmAccountNote = m_DomainEntitiesProvider.CreateSequoiaEntity<ICrmAccountNote>(crmAccountNoteData.CrmAccountNoteId);

            crmAccountNote.AlertLevel = GetAlertLevel(crmAccountNoteData.AlertLevel);
            crmAccountNote.ClientNote = crmAccountNoteData.ClientNote;
            crmAccountNote.AccountName = crmAccountNoteData.AccountName;

            return crmAccountNote;
        }

        private ICrmCdsAdditionalInformation MapCrmCdsAdditionalInformationFromData(ICrmCdsAdditionalInformationData crmCdsAdditionalInformationData)
        {
            var crmCdsAdditionalInformation =
                m_DomainEntitiesProvider.CreateSequoiaEntity<ICrmCdsAdditionalInformation>(crmCdsAdditionalInformationData.CdsAdditionalInformationId);

            crmCdsAdditionalInformation.InjectFrom(crmCdsAdditionalInformationData);

            // Id is assigned again after injection so it always equals CdsAdditionalInformationId,
            // whatever InjectFrom copied.
            crmCdsAdditionalInformation.Id = crmCdsAdditionalInformationData.CdsAdditionalInformationId;

            return crmCdsAdditionalInformation;
        }

        private ICrmCdsAdditionalInformation MapCrmCdsAdditionalInformationFromDto(CrmCdsAdditionalInformationDto dto)
        {
            return CrmCdsAdditionalInformationDtoMapper.ToDomain(dto, m_DomainEntitiesProvider);
        }

        private ICrmCdsDocumentCertificateAuthorisationAdditionalReference MapDocumentCertificateAuthorisationReferenceFromData(
            ICrmCdsDocumentCertificateAuthorisationAdditionalReferenceData referenceData)
        {
            var reference = m_DomainEntitiesProvider.CreateSequoiaEntity<ICrmCdsDocumentCertificateAuthorisationAdditionalReference>(
                referenceData.CdsDocumentCertificateAuthorisationAdditionalReferenceId);

            reference.InjectFrom(referenceData);

            // Account is built as an entity identifier from the raw AccountId, because InjectFrom
            // cannot produce that reference.
            reference.Account = m_DomainEntitiesProvider.MakeEntityIdentifier<IAccount>(referenceData.AccountId);

            return reference;
        }

        private ICrmCdsDocumentCertificateAuthorisationAdditionalReference MapDocumentCertificateAuthorisationReferenceFromDto(
            CrmCdsDocumentCertificateAuthorisationAdditionalReferenceDto dtoRecord)
        {
            return CrmCdsDocumentCertificateAuthorisationAdditionalReferenceDtoMapper.ToDomain(dtoRecord, m_DomainEntitiesProvider);
        }

        private ICrmEmailReport MapCrmEmailReportFromDto(CrmEmailReportDto crmEmailReportDto)
        {
            return CrmEmailReportDtoMapper.ToDomain(crmEmailReportDto, m_DomainEntitiesProvider);
        }
    }
}
