namespace CYRETIX.Sequoia.Service.Contracts.ConsolidationService.Mappers
{
    using Common.Domain.Entities.Consolidation;
    using Common.Domain.Factories;
    using CrmService.Mappers;
    using LookupService.Mappers;
    using Omu.ValueInjecter;
    using Dto;

    public static class ConsolidationDtoMapper
    {
        /// <summary>
        /// Builds the entity from the provider, then layers explicit nested conversions over the
        /// name-matched copy.
        /// </summary>
        public static IConsolidation ToDomain(this ConsolidationDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // The DTO's ConsolidationId is given to the provider so the entity keeps that identity
            // across the round trip.
            var item = domainEntitiesProvider.CreateSequoiaEntity<IConsolidation>(dto.ConsolidationId);
            // Copies only properties matching by name and type; nested references are handled
            // separately below.
            item.InjectFrom(dto);

            // Each nested reference follows the same rule: converted only when non-null, otherwise
            // left as the created entity holds it. For example, a DTO with ConsolidationType set
            // and AirCarrier null gets a converted type while AirCarrier stays untouched.
            if (dto.ConsolidationType != null)
            {
                item.ConsolidationType = dto.ConsolidationType.ToDomain(domainEntitiesProvider);
            }

            if (dto.ConsolidationCategory != null)
            {
                item.ConsolidationCategory = dto.ConsolidationCategory.ToDomain(domainEntitiesProvider);
            }

            if (dto.ConsolidationState != null)
            {
                item.ConsolidationState = dto.ConsolidationState.ToDomain(domainEntitiesProvider);
            }

            if (dto.AirCarrier != null)
            {
                // Air and ocean carriers are converted independently, so both, one or neither may
                // be present.
                item.AirCarrier = dto.AirCarrier.ToDomain(domainEntitiesProvider);
            }

            if (dto.OceanCarrier != null)
            {
                item.OceanCarrier = dto.OceanCarrier.ToDomain(domainEntitiesProvider);
            }

            if (dto.OriginUnLocation != null)
            {
                item.OriginUnLocation = dto.OriginUnLocation.ToDomain(domainEntitiesProvider);
            }

            if (dto.DestinationUnLocation != null)
            {
                item.DestinationUnLocation = dto.DestinationUnLocation.ToDomain(domainEntitiesProvider);
            }

            // Consignor and consignee accounts use the CRM account mapper brought in from
            // CrmService.Mappers.
            if (dto.ConsignorAccount != null)
            {
                item.ConsignorAccount = dto.ConsignorAccount.ToDomain(domainEntitiesProvider);
            }

            if (dto.ConsigneeAccount != null)
            {
                item.ConsigneeAccount = dto.ConsigneeAccount.ToDomain(domainEntitiesProvider);
            }

            // The delivery destination, transport country, transport mode and shed are guarded the
            // same way, so partial delivery details map without error.
            if (dto.DeliveryDestinationUnLocation != null)
            {
                item.DeliveryDestinationUnLocation = dto.DeliveryDestinationUnLocation.ToDomain(domainEntitiesProvider);
            }

            if (dto.DeliveryTransportCountry != null)
            {
                item.DeliveryTransportCountry = dto.DeliveryTransportCountry.ToDomain(domainEntitiesProvider);
            }

            if (dto.DeliveryTransportMode != null)
            {
                item.DeliveryTransportMode = dto.DeliveryTransportMode.ToDomain(domainEntitiesProvider);
            }

            if (dto.DeliveryDestinationShed != null)
            {
                item.DeliveryDestinationShed = dto.DeliveryDestinationShed.ToDomain(domainEntitiesProvider);
            }

            return item;
        }

        public static ConsolidationDto ToDto(this IConsolidation domain)
        {
            var item = new ConsolidationDto();
            // Runs before the explicit assignments so those assignments are not overwritten by the
            // name-matched copy.
            item.InjectFrom(domain);
            // Needed because the entity's key is named Id, which InjectFrom would not pair with
            // ConsolidationId.
            item.ConsolidationId = domain.Id;

            // Null nested entities leave the corresponding DTO property null, as a new
            // ConsolidationDto starts.
            if (domain.ConsolidationType != null)
            {
                item.ConsolidationType = domain.ConsolidationType.ToDto();
            }

            if (domain.ConsolidationCategory != null)
            {
                item.ConsolidationCategory = domain.ConsolidationCategory.ToDto();
            }

            if (domain.ConsolidationState != null)
            {
                item.ConsolidationState = domain.ConsolidationState.ToDto();
            }

            if (domain.AirCarrier != null)
            {
                item.AirCarrier = domain.AirCarrier.ToDto();
            }

            if (domain.OceanCarrier != null)
            {
                item.OceanCarrier = domain.OceanCarrier.ToDto();
            }

            if (domain.OriginUnLocation != null)
            {
                item.OriginUnLocation = domain.OriginUnLocation.ToDto();
            }

            if (domain.DestinationUnLocation != null)
            {
                item.DestinationUnLocation = domain.DestinationUnLocation.ToDto();
            }

            if (domain.ConsignorAccount != null)
            {
                item.ConsignorAccount = domain.ConsignorAccount.ToDto();
            }

            if (domain.ConsigneeAccount != null)
            {
                item.ConsigneeAccount = domain.ConsigneeAccount.ToDto();
            }

            if (domain.DeliveryDestinationUnLocation != null)
            {
                item.DeliveryDestinationUnLocation = domain.DeliveryDestinationUnLocation.ToDto();
            }

            if (domain.DeliveryTransportCountry != null)
            {
                item.DeliveryTransportCountry = domain.DeliveryTransportCountry.ToDto();
            }

            if (domain.DeliveryTransportMode != null)
            {
                item.DeliveryTransportMode = domain.DeliveryTransportMode.ToDto();
            }

            if (domain.DeliveryDestinationShed != null)
            {
                item.DeliveryDestinationShed = domain.DeliveryDestinationShed.ToDto();
            }
            // The returned DTO holds freshly converted children and no references to the domain
            // objects' nested entities.
            return item;
        }
    }
}
