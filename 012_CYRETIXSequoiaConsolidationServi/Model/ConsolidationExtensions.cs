/*
 * Converts consolidation data between shapes: ToDto turns a stored IConsolidationData into a
 * ConsolidationDto, and ToData flattens an IConsolidation domain object into a ConsolidationData
 * record. Both start with ValueInjecter's InjectFrom, which copies properties that match by name
 * and type, and then handle related entities by hand. ToDto resolves each id through DoLookup, or
 * through the CRM client for the two accounts, while ToData takes the Id of each referenced
 * entity. DoLookup reads a static service field that ToDto assigns first.
 */
using System;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Consolidation;
using CYRETIX.Sequoia.Common.Domain.Entities.Crm;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.Server.Client.CrmService;
using CYRETIX.Sequoia.Service.Contracts.ConsolidationService.Dto;
using CYRETIX.Sequoia.Service.Contracts.CrmService.Mappers;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.ConsolidationService.Model
{
    public static class ConsolidationExtensions
    {
        /// <summary>
        /// Shared by every caller in the process and overwritten on each ToDto call; DoLookup has
        /// no other source for the service, so calling it before any ToDto would dereference null.
        /// </summary>
        private static ISequoiaEntityLookupService m_LookupService;        

        public static ConsolidationDto ToDto(this IConsolidationData data, 
            ISequoiaEntityLookupService lookupService, 
            ICrmServiceClient crmServiceClient,
            IDomainEntitiesProvider domainEntitiesProvider)
        {
            // Must be set before any DoLookup below, as those calls read this field rather than
            // the parameter.
            m_LookupService = lookupService;
            var result = new ConsolidationDto();
            // Copies scalar properties such as references, dates and flags whose names and types
            // match; the nested lookup and account properties have different names and are filled
            // below.
            result.InjectFrom(data);


            // ConsolidationTypeId is not nullable and is passed straight through; if it holds
            // Guid.Empty, DoLookup returns null and ConsolidationType stays null.
            var consolidationType = DoLookup<IConsolidationTypeLookup>(data.ConsolidationTypeId);
            result.ConsolidationType = consolidationType != null ? ConsolidationTypeLookupDtoMapper.ToDto(consolidationType) : null;

            // Optional ids map null to Guid.Empty, which DoLookup treats as absent: a null
            // ConsolidationCategoryId gives Guid.Empty, no service call and a null
            // ConsolidationCategory. Any null returned by a lookup likewise leaves the property
            // null through the null check.
            var consolidationCategory = DoLookup<IConsolidationCategoryLookup>(data.ConsolidationCategoryId.HasValue ? data.ConsolidationCategoryId.Value : Guid.Empty);
            result.ConsolidationCategory = consolidationCategory != null ? ConsolidationCategoryLookupDtoMapper.ToDto(consolidationCategory) : null;
            
            var consolidationState = DoLookup<IConsolidationStateLookup>(data.ConsolidationStateId);
            result.ConsolidationState = consolidationState != null ? ConsolidationStateLookupDtoMapper.ToDto(consolidationState) : null;
            
            var airCarrier = DoLookup<IAirCarrierLookup>(data.AirCarrierId.HasValue ? data.AirCarrierId.Value : Guid.Empty);
            result.AirCarrier = airCarrier != null ? AirCarrierLookupDtoMapper.ToDto(airCarrier) : null;

            var oceanCarrier = DoLookup<IOceanCarrierLookup>(data.OceanCarrierId.HasValue ? data.OceanCarrierId.Value : Guid.Empty);
            result.OceanCarrier = oceanCarrier != null ? OceanCarrierLookupDtoMapper.ToDto(oceanCarrier) : null;
     
            var originUnLocation = DoLookup<IUnLocationLookup>(data.OriginUnLocationId.HasValue ? data.OriginUnLocationId.Value : Guid.Empty);
            result.OriginUnLocation = originUnLocation != null ? UnLocationLookupDtoMapper.ToDto(originUnLocation) : null;

            var destinationUnLocation = DoLookup<IUnLocationLookup>(data.DestinationUnLocationId.HasValue ? data.DestinationUnLocationId.Value : Guid.Empty);
            result.DestinationUnLocation = destinationUnLocation != null ? UnLocationLookupDtoMapper.ToDto(destinationUnLocation) : null;

            // Accounts come from the CRM service, with the Guid first wrapped into an entity
            // identifier, and the call is made only when the id has a value.
            if (data.ConsignorAccountId.HasValue)
            {
                var consignorAccount = crmServiceClient.GetAccount(domainEntitiesProvider.MakeEntityIdentifier<IAccount>(data.ConsignorAccountId.Value));
                result.ConsignorAccount = AccountDtoMapper.ToDto(consignorAccount);
            }

            if (data.ConsigneeAccountId.HasValue)
            {
                var consigneeAccount = crmServiceClient.GetAccount(domainEntitiesProvider.MakeEntityIdentifier<IAccount>(data.ConsigneeAccountId.Value));
                result.ConsigneeAccount = AccountDtoMapper.ToDto(consigneeAccount);
            }

            var deliveryDestinationUnLocation = DoLookup<IUnLocationLookup>(data.DeliveryDestinationUnLocationId.HasValue ? data.DeliveryDestinationUnLocationId.Value : Guid.Empty);
            result.DeliveryDestinationUnLocation = deliveryDestinationUnLocation != null ? UnLocationLookupDtoMapper.ToDto(deliveryDestinationUnLocation) : null;

            var deliveryTransportCountry = DoLookup<ICountryLookup>(data.DeliveryTransportCountryId.HasValue ? data.DeliveryTransportCountryId.Value : Guid.Empty);
            result.DeliveryTransportCountry = deliveryTransportCountry != null ? CountryLookupDtoMapper.ToDto(deliveryTransportCountry) : null;

            var deliveryTransportMode = DoLookup<ITransportModeLookup>(data.DeliveryTransportModeId.HasValue ? data.DeliveryTransportModeId.Value : Guid.Empty);
            result.DeliveryTransportMode = deliveryTransportMode != null ? TransportModeLookupDtoMapper.ToDto(deliveryTransportMode) : null;           

            var deliveryDestinationShed = DoLookup<IShedLookup>(data.DeliveryDestinationShedId.HasValue ? data.DeliveryDestinationShedId.Value : Guid.Empty);
            result.DeliveryDestinationShed = deliveryDestinationShed != null ? ShedLookupDtoMapper.ToDto(deliveryDestinationShed) : null;

            return result;
        }

        public static IConsolidationData ToData(this IConsolidation domain)
        {
            IConsolidationData result = new ConsolidationData();
            result.InjectFrom(domain);

            // The domain key is named Id, so injection does not copy it into ConsolidationId and
            // it is assigned explicitly.
            result.ConsolidationId = domain.Id;
            // ConsolidationType and ConsolidationState are read without null checks, so both must
            // be set on the domain object or a NullReferenceException is thrown; every other
            // reference is optional.
            result.ConsolidationTypeId = domain.ConsolidationType.Id;

            // Each optional reference copies its Id only when present; otherwise the nullable id
            // is not assigned here.
            if (domain.ConsolidationCategory != null)
            {
                result.ConsolidationCategoryId = domain.ConsolidationCategory.Id;
            }

            result.ConsolidationStateId = domain.ConsolidationState.Id;

            if (domain.AirCarrier != null)
            {
                result.AirCarrierId = domain.AirCarrier.Id;
            }

            if (domain.OceanCarrier != null)
            {
                result.OceanCarrierId = domain.OceanCarrier.Id;
            }

            if (domain.OriginUnLocation != null)
            {
                result.OriginUnLocationId = domain.OriginUnLocation.Id;
            }

            if (domain.DestinationUnLocation != null)
            {
                result.DestinationUnLocationId = domain.DestinationUnLocation.Id;
            }

            if (domain.ConsignorAccount != null)
            {
                result.ConsignorAccountId = domain.ConsignorAccount.Id;
            }

            if (domain.ConsigneeAccount != null)
            {
                result.ConsigneeAccountId = domain.ConsigneeAccount.Id;
            }

            if (domain.DeliveryDestinationUnLocation != null)
            {
                result.DeliveryDestinationUnLocationId = domain.DeliveryDestinationUnLocation.Id;
            }

            if (domain.DeliveryTransportCountry != null)
            {
                result.DeliveryTransportCountryId = domain.DeliveryTransportCountry.Id;
            }

            if (domain.DeliveryTransportMode != null)
            {
                result.DeliveryTransportModeId = domain.DeliveryTransportMode.Id;
            }

            if (domain.DeliveryDestinationShed != null)
            {
                result.DeliveryDestinationShedId = domain.DeliveryDestinationShed.Id;
            }
            
            return result;
        }

       

        #region Helpers

        /// <summary>
        /// Returns null for Guid.Empty without calling the service; otherwise asks m_LookupService
        /// for the single entity of type T whose Id equals entityId, using a filter string with the
        /// Guid formatted in.
        /// </summary>
        private static T DoLookup<T>(Guid entityId) where T : class, ISequoiaEntity
        {
            if (entityId == Guid.Empty)
            {
                return null;
            }


            return m_LookupService.GetSingleLookup<T>("Id = '{0}'", entityId);
        }

        #endregion
    }
}
