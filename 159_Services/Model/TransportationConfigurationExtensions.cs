// Written for the build: the mappers TransportationConfigurationService calls between the configuration service's
// Dtos (185) and the transportation data objects (039).
namespace CYRETIX.Sequoia.ConfigurationService.Model
{
    using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
    using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
    using CYRETIX.Sequoia.Common.Domain.Events;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using CYRETIX.Sequoia.Configuration.DataProviders.Domain;
    using CYRETIX.Sequoia.Service.Contracts.ConfigurationService.Dto;
    using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
    using CYRETIX.Sequoia.Service.Contracts.Events.Mappers;
    using Omu.ValueInjecter;

    public static class TransportationConfigurationExtensions
    {
        public static ICollectionNoteConfigurationData ToDomain(this CollectionNoteConfigurationDto dto)
        {
            var data = new CollectionNoteConfigurationData();
            // No member is set by hand, so only properties whose name and type match the Dto carry
            // over.
            data.InjectFrom(dto);
            return data;
        }

        public static CollectionNoteConfigurationDto ToDto(this ICollectionNoteConfigurationData data)
        {
            var dto = new CollectionNoteConfigurationDto();
            dto.InjectFrom(data);
            return dto;
        }

        public static IDeliveryNoteConfigurationData ToDomain(this DeliveryNoteConfigurationDto dto)
        {
            var data = new DeliveryNoteConfigurationData();
            data.InjectFrom(dto);
            return data;
        }

        public static DeliveryNoteConfigurationDto ToDto(this IDeliveryNoteConfigurationData data)
        {
            var dto = new DeliveryNoteConfigurationDto();
            dto.InjectFrom(data);
            return dto;
        }

        public static IEnterpriseAirWaybillConfigurationData ToData(this EnterpriseAirWaybillConfigurationDto dto)
        {
            var data = new EnterpriseAirWaybillConfigurationData();
            data.InjectFrom(dto);
            return data;
        }

        public static EnterpriseAirWaybillConfigurationDto ToDto(this IEnterpriseAirWaybillConfigurationData data)
        {
            var dto = new EnterpriseAirWaybillConfigurationDto();
            dto.InjectFrom(data);
            return dto;
        }

        public static ISiteAirWaybillConfigurationData ToData(this SiteAirWaybillConfigurationDto dto)
        {
            var data = new SiteAirWaybillConfigurationData();
            data.InjectFrom(dto);
            // This runs after InjectFrom, which cannot fill the Guid from the Dto's identifier
            // object because the types differ. dto.SiteIdentity must not be null.
            data.SiteIdentity = dto.SiteIdentity.EntityId;
            return data;
        }

        public static SiteAirWaybillConfigurationDto ToDto(this ISiteAirWaybillConfigurationData data, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var dto = new SiteAirWaybillConfigurationDto();
            dto.InjectFrom(data);
            // Builds an identifier entity for the stored Guid through the provider and sets its Id
            // explicitly to the same Guid. Only then does it convert the entity with ToDto, so the
            // Dto carries the site as an identifier object.
            var site = domainEntitiesProvider.CreateSequoiaEntity<IEntityIdentifier>(data.SiteIdentity);
            site.Id = data.SiteIdentity;
            dto.SiteIdentity = site.ToDto();
            return dto;
        }

        public static IConsignmentSecurityDeclarationConfigurationData ToData(this ConsignmentSecurityDeclarationConfigurationDto dto)
        {
            var data = new ConsignmentSecurityDeclarationConfigurationData();
            data.InjectFrom(dto);
            // The id, site and category members differ in name or type between Dto and data, so
            // they are copied by hand after InjectFrom. dto.Site must not be null.
            data.ConsignmentSecurityDeclarationConfigurationId = dto.ConsignmentSecurityDeclarationConfigurationDtoId;
            data.SiteId = dto.Site.EntityId;
            data.RegulatedAgentCategoryCode = dto.CsdRegulatedEntityCategoryCode;
            data.RegulatedAgentCategoryDescription = dto.CsdRegulatedEntityCategoryDescription;
            return data;
        }

        public static ConsignmentSecurityDeclarationConfigurationDto ToDto(this IConsignmentSecurityDeclarationConfigurationData data, ISequoiaEntityLookupService lookupService)
        {
            var dto = new ConsignmentSecurityDeclarationConfigurationDto();
            dto.InjectFrom(data);
            dto.ConsignmentSecurityDeclarationConfigurationDtoId = data.ConsignmentSecurityDeclarationConfigurationId;
            // Only the site's EntityId is filled; no other member of the identifier is looked up
            // here.
            dto.Site = new EntityIdentifierDto { EntityId = data.SiteId };
            dto.CsdRegulatedEntityCategoryCode = data.RegulatedAgentCategoryCode;
            dto.CsdRegulatedEntityCategoryDescription = data.RegulatedAgentCategoryDescription;

            // The lookup service is asked only when the description is empty and a code exists.
            // For example, with a code set and an empty description, a matching lookup's
            // Description is used; with no match, the description stays as it was.
            if (string.IsNullOrEmpty(dto.CsdRegulatedEntityCategoryDescription) && !string.IsNullOrEmpty(data.RegulatedAgentCategoryCode))
            {
                var category = lookupService.GetSingleLookup<ICsdRegulatedEntityCategoryLookup>("Code = '{0}'", data.RegulatedAgentCategoryCode);
                if (category != null)
                {
                    dto.CsdRegulatedEntityCategoryDescription = category.Description;
                }
            }

            return dto;
        }
    }
}
