using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.ServiceModel;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.CdsDeclarationService.Model;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.User;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Query;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.Server.Client.UserService;
using CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.CdsService.Dto;
using CYRETIX.Sequoia.Service.Contracts.CdsService.Mappers;
using CYRETIX.Sequoia.Service.Contracts.CdsService.ServiceContracts;
using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
using CYRETIX.Sequoia.Service.Contracts.Events.Mappers;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers;
using CYRETIX.Sequoia.Service.Common.FaultHandling;
using CYRETIX.Sequoia.Service.Common.WorkerThreadPool;
using CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using Omu.ValueInjecter;
using CYRETIX.Sequoia.Service.Contracts.CdsService.Dto.SafetyAndSecurity;
using CYRETIX.Sequoia.Service.Contracts.CdsService.Mappers.SafetyAndSecurity;
using CYRETIX.Sequoia.CdsDeclarationService.Model.HeliosContracts;
using CYRETIX.Sequoia.Common.Domain.Entities.Query;

namespace CYRETIX.Sequoia.CdsDeclarationService
{
    public partial class CdsDeclarationService : ICdsDeclarationService
    {
        /// <summary>
        /// One static logger is created when the class is initialised and shared by every partial
        /// file of this class. Inside a static field initializer, GetCurrentMethod returns the type
        /// initializer, so DeclaringType is this service class.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodInfo.GetCurrentMethod().DeclaringType);

        private bool DoesQueryContainUserDefinedIsTraderDressRehearsalCriteria(ISequoiaQuery query)
        {
            // True when any line in any query group filters on the field IsTraderDressRehearsal.
            // The match is an exact, case-sensitive string comparison on QueryField, and a query
            // with no groups or lines gives false.
            var containsCriteria = query.QueryGroups.SelectMany(queryGroup => queryGroup.QueryLines).Any(queryGroupQueryLine => queryGroupQueryLine.QueryField.Equals("IsTraderDressRehearsal"));

            if (containsCriteria)
            {
                Logger.Debug(x => x.Message("Evaluated that the query criteria does not contain details for TDR declarations, therefore TDR declarations will be omitted from the results"));
                return true;
            }

            Logger.Debug(x => x.Message("Evaluated that the query criteria does contain details for TDR declarations"));

            return false;
        }

        private IList<IBadge> GetAndCacheUserBadges(Guid userId)
        {
            // A cached entry is returned only while its TimeToExpire is later than the current
            // local time; otherwise the user service is called again.
            if (m_UserBadges.ContainsKey(userId))
            {
                var userBadgeEntry = m_UserBadges[userId];
                if (userBadgeEntry.TimeToExpire > DateTime.Now)
                {
                    return userBadgeEntry.Badges;
                }
                // The expired entry must be removed first because Dictionary.Add throws on an
                // existing key, so without this step an expired user could never be refreshed.
                m_UserBadges.Remove(userId);
            }
            var badges = GetUserBadges(userId);
            // A user with no badges is cached too, as an empty list; the expiry time itself is set
            // by UserBadgeDetail.
            m_UserBadges.Add(userId, new UserBadgeDetail(userId, badges));
            return badges;
        }

        private IList<IBadge> GetUserBadges(Guid userId)
        {
            // Import badges and export badges are merged into one list, with imports first.
            var userBadges = new List<IBadge>();

            Logger.Debug(x => x.Message("About to invoke user service to get all import badges for User ID [{0}]", userId));
            var userInformation = m_DomainEntitiesProvider.MakeEntityIdentifier<IUserInformation>(userId);
            var importBadges = UserService.GetAllImportDeclarationBadgesForUser(userInformation, true);
            // A null import result is treated as no import badges.
            if (importBadges != null)
            {
                userBadges.AddRange(importBadges);
            }

            Logger.Debug(x => x.Message("About to invoke user service to get all export badges for User ID [{0}]", userId));
            foreach (var exportBadge in UserService.GetAllExportDeclarationBadgesForUser(userInformation, true))
            {
                // An export badge is skipped when any badge already in the list has the same Role
                // and Location, whether it came from imports or from an earlier export. Example:
                // imports hold (R1, L1) and exports are (R1, L1) then (R1, L2); only (R1, L2) is
                // added, giving two badges.
                if (userBadges.Any(x => x.Role == exportBadge.Role && x.Location == exportBadge.Location))
                {
                    continue;
                }
                userBadges.Add(exportBadge);
            }

            // ToList hands back a fresh copy of the merged list, and that copy is what the cache
            // stores.
            return userBadges.ToList();
        }

        /// <summary>
        /// Gets an offline export declaration (CDS) by its movement reference number
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns></returns>
        public GetCdsOfflineExportDeclarationByMovementReferenceNumberResponse GetCdsOfflineExportDeclarationByMovementReferenceNumber(GetCdsOfflineExportDeclarationByMovementReferenceNumberRequest request)
        {
            Logger.Debug(x => x.Message("Received request to fetch CDS offline export declaration for MRN matching: [{0}]", request.MovementReferenceNumber));
            // When no declaration matches the MRN, the response carries a null DTO rather than a
            // fault.
            var declarationData = m_DataProvider.GetCdsOfflineExportDeclarationByMovementReferenceNumber(request.MovementReferenceNumber);
            return new GetCdsOfflineExportDeclarationByMovementReferenceNumberResponse
            {
                CdsOfflineExportDeclarationDto = declarationData != null ? CdsOfflineExportDeclarationMapper.ToDto(declarationData.ToDomain(m_DomainEntitiesProvider, m_LookupService)) : null
            };
        }

        private ICdsDeclarationType Map(ICdsDeclarationTypeData data)
        {
            // The entity is created with the record's type ID, then every same-named property is
            // copied across.
            var newEntity = m_DomainEntitiesProvider.CreateSequoiaEntity<ICdsDeclarationType>(data.DeclarationTypeId);
            newEntity.InjectFrom(data);
            return newEntity;
        }

        private CdsDeclarationInformationDto Map(ICdsDeclarationInformationData data)
        {
            var c = new CdsDeclarationInformationDto();
            c.InjectFrom(data);
            // Each lookup is fetched by formatting the record's foreign key into an Id filter
            // string, and the single result is mapped to its lookup DTO.
            c.InternalDeclarationType = CdsInternalDeclarationTypeLookupDtoMapper.ToDto(m_LookupService.GetSingleLookup<ICdsInternalDeclarationTypeLookup>(string.Format("Id = '{0}'", data.InternalDeclarationTypeId)));
            c.DeclarationStatus = CdsDeclarationStatusLookupDtoMapper.ToDto(m_LookupService.GetSingleLookup<ICdsDeclarationStatusLookup>(string.Format("Id = '{0}'", data.DeclarationStatusId)));

            // Supplementary details are optional; when the record has none, the DTO property stays
            // unset.
            if (data.FinalSupplementaryDeclarationDetails != null)
            {
                c.FinalSupplementaryDeclarationDetails = new CdsFinalSupplementaryDeclarationDetailsDto();
                c.FinalSupplementaryDeclarationDetails.InjectFrom(data.FinalSupplementaryDeclarationDetails);
            }
            return c;
        }

        private ICdsRepresentation Map(ICdsRepresentationData data)
        {
            var newEntity = m_DomainEntitiesProvider.CreateSequoiaEntity<ICdsRepresentation>(data.RepresentationId);

            newEntity.InjectFrom(data);

            return newEntity;
        }

        private ICdsTransportMode Map(ICdsTransportModeData x)
        {
            var newEntity = m_DomainEntitiesProvider.CreateSequoiaEntity<ICdsTransportMode>(x.TransportModeId);

            // Only Mode and Description are copied; any other property keeps the value the created
            // entity already had.
            newEntity.Mode = x.Mode;
            newEntity.Description = x.Description;

            return newEntity;
        }

        private ICdsTransportType Map(ICdsTransportTypeData data)
        {
            var newEntity = m_DomainEntitiesProvider.CreateSequoiaEntity<ICdsTransportType>(data.TransportTypeId);

            newEntity.InjectFrom(data);

            return newEntity;
        }

        private ICdsDanPrefix Map(ICdsDanPrefixData data)
        {
            var newEntity = m_DomainEntitiesProvider.CreateSequoiaEntity<ICdsDanPrefix>(data.DanPrefixId);

            newEntity.InjectFrom(data);

            return newEntity;
        }
        private ICdsDeclarationDataElement Map(ICdsDeclarationDataElementData data)
        {
            var newEntity = m_DomainEntitiesProvider.CreateSequoiaEntity<ICdsDeclarationDataElement>(data.DeclarationDataElementId);

            newEntity.InjectFrom(data);

            // Id is assigned after the injection so that it ends up equal to
            // DeclarationDataElementId even if InjectFrom copied an Id from the record.
            newEntity.Id = data.DeclarationDataElementId;

            return newEntity;
        }

        private ICdsValuationMethod Map(ICdsValuationMethodData data)
        {
            var newEntity = m_DomainEntitiesProvider.CreateSequoiaEntity<ICdsValuationMethod>(data.ValuationMethodId);

            newEntity.InjectFrom(data);

            return newEntity;
        }

        private EntityIdentifierDto Map(Guid x)
        {
            // Turns a raw declaration GUID into an entity identifier DTO typed for
            // ICdsDeclaration.
            return EntityIdentifierDtoMapper.ToDto(m_DomainEntitiesProvider.MakeEntityIdentifier<ICdsDeclaration>(x));
        }

        private ICdsNatureOfTransaction Map(ICdsNatureOfTransactionData x)
        {
            return x.ToDomain(m_DomainEntitiesProvider);
        }

        private ICdsGoodsLocationType Map(ICdsGoodsLocationTypeData x)
        {
            return CdsGoodsLocationTypeExtensions.ToDomain(x, m_DomainEntitiesProvider);
        }

        private ICdsGoodsLocationQualifier Map(ICdsGoodsLocationQualifierData x)
        {
            return CdsGoodsLocationQualifierDataExtensions.ToDomain(x, m_DomainEntitiesProvider);
        }

        private ICdsGoodsLocation Map(ICdsGoodsLocationData x)
        {
            return CdsGoodsLocationExtensions.ToDomain(x, m_DomainEntitiesProvider, m_LookupService);
        }

        private ICdsDeclarationRegime Map(ICdsDeclarationRegimeData x)
        {
            // Here the entity is created without an ID, so Id is set explicitly after the
            // properties are copied.
            ICdsDeclarationRegime item = m_DomainEntitiesProvider.CreateSequoiaEntity<ICdsDeclarationRegime>();
            Omu.ValueInjecter.StaticValueInjecter.InjectFrom(item, x);
            item.Id = x.DeclarationRegimeId;
            return item;
        }

        private ICdsDeclarationDataElement MapDeclarationDataElement(ICdsDeclarationDataElementData data)
        {
            // Performs the same steps as the Map overload for ICdsDeclarationDataElementData,
            // under a separate name.
            var newEntity = m_DomainEntitiesProvider.CreateSequoiaEntity<ICdsDeclarationDataElement>(data.DeclarationDataElementId);

            newEntity.InjectFrom(data);

            newEntity.Id = data.DeclarationDataElementId;

            return newEntity;
        }

        private CdsSpecificCircumstanceTypeDto Map(ICdsSpecificCircumstanceTypeData x)
        {
            // The record passes through a domain entity, so the DTO mapper receives an
            // ICdsSpecificCircumstanceType rather than the data record.
            var newEntity = m_DomainEntitiesProvider.CreateSequoiaEntity<ICdsSpecificCircumstanceType>(x.CdsSpecificCircumstanceTypeId);

            newEntity.InjectFrom(x);

            return CdsSpecificCircumstanceTypeDtoMapper.ToDto(newEntity);
        }

        private CdsTransportChargesMethodOfPaymentDto Map(ICdsTransportChargesMethodOfPaymentData x)
        {
            var newEntity = m_DomainEntitiesProvider.CreateSequoiaEntity<ICdsTransportChargesMethodOfPayment>(x.CdsTransportChargesMethodOfPaymentId);

            newEntity.InjectFrom(x);

            return CdsTransportChargesMethodOfPaymentDtoMapper.ToDto(newEntity);
        }

        private CdsOfflineImportDeclarationDto Map(ICdsOfflineImportDeclarationData x)
        {
            return CdsOfflineImportDeclarationDtoMapper.ToDto(x.ToDomain(m_DomainEntitiesProvider, m_LookupService));
        }

        private IEntityIdentifier Map(EntityIdentifierDto x)
        {
            return EntityIdentifierDtoMapper.ToDomain(x, m_DomainEntitiesProvider);
        }

        private IEntityIdentifier MapEntityIdentifier(EntityIdentifierDto x)
        {
            return EntityIdentifierDtoMapper.ToDomain(x, m_DomainEntitiesProvider);
        }

        private SafetyAndSecurityDeclarationFindResultDto Map(PagedResult pagedResult)
        {
            // Field-for-field projection of one search row. Only the status code is translated,
            // through GetStatusFromLookup; the UTC timestamps are passed through unchanged.
            return new SafetyAndSecurityDeclarationFindResultDto
            {
                MovementReferenceNumber = pagedResult.MovementReferenceNumber,
                LocalReferenceNumber = pagedResult.LocalReferenceNumber,
                TraderReference = pagedResult.TraderReference,
                Status = GetStatusFromLookup(pagedResult.StatusCode),
                StatusDate = pagedResult.StatusDateTimeUtc,
                CreatedBy = pagedResult.CreatedBy,
                CreatedOn = pagedResult.CreatedOnUtc,
                ModifiedBy = pagedResult.ModifiedBy,
                ModifiedOn = pagedResult.ModifiedOnUtc
            };
        }

        private CdsDeclarationSearchDto Map(ICdsDeclarationSearchData x)
        {
            return CdsDeclarationSearchDtoMapper.ToDto(x.ToDomain(m_DomainEntitiesProvider));
        }

        [MethodLogger]
        [UnhandledExceptionLogger]
        [RequestValidationAspect]
        [DataMutexLock]
        public GetDeclarationResponse GetDeclaration(GetDeclarationRequest request)
        {
            Logger.Debug(x => x.Message("Received a request to GetDeclaration with ID: [{0}]", request.DeclarationIdentifier.EntityId));

            var declaration = m_DataProvider.GetDeclaration(request.DeclarationIdentifier.EntityId);

            // An unknown ID yields a response with Declaration unset rather than a fault.
            if (declaration == null)
            {
                return new GetDeclarationResponse();
            }

            ICdsDeclaration domainDeclaration = declaration.ToDomain(m_DomainEntitiesProvider, m_LookupService, m_DataProvider);

            // Agent inventory is attached to the domain object before mapping, so it is included
            // in the DTO.
            AddAssociatedAgentInventory(domainDeclaration);

            // The associated offline export declaration ID is cleared on the domain object before
            // mapping, so the returned DTO never carries it.
            domainDeclaration.AssociatedOfflineExportDeclarationId = null;

            return new GetDeclarationResponse
                   {
                       Declaration = CdsDeclarationDtoMapper.ToDto(domainDeclaration)
                   };
        }

    }
}
