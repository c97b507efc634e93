namespace CYRETIX.Sequoia.Service.Contracts.NctsService.Mappers
{
    using CYRETIX.Sequoia.Common.Domain.Entities.Ncts;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
    using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
    using CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers;
    using CYRETIX.Sequoia.Service.Contracts.NctsService.Dto;
    using System.ServiceModel;
    using Omu.ValueInjecter;

    using System.Linq;

    public static class NctsDeclarationDtoMapper
    {
        public static INctsDeclaration ToDomain(this NctsDeclarationDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // The key comes from NctsDeclarationId because the DTO names it differently from the
            // entity's Id. How an existing or new id is handled is up to the provider.
            var resultDto = domainEntitiesProvider.CreateSequoiaEntity<INctsDeclaration>(dto.NctsDeclarationId);
            // ValueInjecter's default injection copies properties that share both name and type.
            // Scalar fields are filled here, but DTO-typed children do not match their domain
            // types and are set explicitly below. This step runs first so those later assignments
            // are not overwritten.
            resultDto.InjectFrom(dto);

            // A null collection on the DTO means nothing to add, and the entity's collection stays
            // as the provider created it. For example, a DTO with three TransitOffices and a null
            // Guarantees list gives three added offices and no change to Guarantees.
            if (dto.TransitOffices != null)
            {
                foreach(var entityCollection in dto.TransitOffices)
                {
                    // Items are appended, not replaced, to the collection the created entity
                    // already exposes. Nothing here creates that collection, so the entity must
                    // come back from the provider with it non-null.
                    resultDto.TransitOffices.Add(entityCollection.ToDomain(domainEntitiesProvider));
                }
            }
            if (dto.Guarantees != null)
            {
                foreach(var entityCollection in dto.Guarantees)
                {
                    resultDto.Guarantees.Add(entityCollection.ToDomain(domainEntitiesProvider));
                }
            }
            if (dto.Items != null)
            {
                foreach(var entityCollection in dto.Items)
                {
                    resultDto.Items.Add(entityCollection.ToDomain(domainEntitiesProvider));
                }
            }
            if (dto.RoutingCountries != null)
            {
                foreach(var entityCollection in dto.RoutingCountries)
                {
                    resultDto.RoutingCountries.Add(entityCollection.ToDomain(domainEntitiesProvider));
                }
            }
            // Single references are converted only when present. A null leaves the entity's
            // property as the provider created it instead of clearing it, because the injection
            // above cannot fill these differently typed properties.
            if (dto.DeclarationType != null)
            {
                resultDto.DeclarationType = dto.DeclarationType.ToDomain(domainEntitiesProvider);
            }
            if (dto.NctsMovement != null)
            {
                resultDto.NctsMovement = dto.NctsMovement.ToDomain(domainEntitiesProvider);
            }
            if (dto.Consignor != null)
            {
                resultDto.Consignor = dto.Consignor.ToDomain(domainEntitiesProvider);
            }
            if (dto.Consignee != null)
            {
                resultDto.Consignee = dto.Consignee.ToDomain(domainEntitiesProvider);
            }
            if (dto.Principal != null)
            {
                resultDto.Principal = dto.Principal.ToDomain(domainEntitiesProvider);
            }
            if (dto.BorderTransportCountry != null)
            {
                resultDto.BorderTransportCountry = dto.BorderTransportCountry.ToDomain(domainEntitiesProvider);
            }
            if (dto.BorderTransportMode != null)
            {
                resultDto.BorderTransportMode = dto.BorderTransportMode.ToDomain(domainEntitiesProvider);
            }
            if (dto.DepartureTransportCountry != null)
            {
                resultDto.DepartureTransportCountry = dto.DepartureTransportCountry.ToDomain(domainEntitiesProvider);
            }
            if (dto.DestinationCountry != null)
            {
                resultDto.DestinationCountry = dto.DestinationCountry.ToDomain(domainEntitiesProvider);
            }
            if (dto.DispatchCountry != null)
            {
                resultDto.DispatchCountry = dto.DispatchCountry.ToDomain(domainEntitiesProvider);
            }
            if (dto.InlandTransportMode != null)
            {
                resultDto.InlandTransportMode = dto.InlandTransportMode.ToDomain(domainEntitiesProvider);
            }
            if (dto.ProcedureType != null)
            {
                resultDto.ProcedureType = dto.ProcedureType.ToDomain(domainEntitiesProvider);
            }
            if (dto.DestinationCustomsOffice != null)
            {
                resultDto.DestinationCustomsOffice = dto.DestinationCustomsOffice.ToDomain(domainEntitiesProvider);
            }
            if (dto.DepartureCustomsOffice != null)
            {
                resultDto.DepartureCustomsOffice = dto.DepartureCustomsOffice.ToDomain(domainEntitiesProvider);
            }
            if (dto.SecurityConsignor != null)
            {
                resultDto.SecurityConsignor = dto.SecurityConsignor.ToDomain(domainEntitiesProvider);
            }
            if (dto.SecurityConsignee != null)
            {
                resultDto.SecurityConsignee = dto.SecurityConsignee.ToDomain(domainEntitiesProvider);
            }
            if (dto.SecurityCarrier != null)
            {
                resultDto.SecurityCarrier = dto.SecurityCarrier.ToDomain(domainEntitiesProvider);
            }
            if (dto.CrossingBorderTransportMode != null)
            {
                resultDto.CrossingBorderTransportMode = dto.CrossingBorderTransportMode.ToDomain(domainEntitiesProvider);
            }
            if (dto.MethodOfPayment != null)
            {
                resultDto.MethodOfPayment = dto.MethodOfPayment.ToDomain(domainEntitiesProvider);
            }
            return resultDto;
        }

        /// <summary>
        /// No provider is needed in this direction because DTOs are plain objects created with new.
        /// domain must not be null, since its Id is read.
        /// </summary>
        public static NctsDeclarationDto ToDto(this INctsDeclaration domain)
        {
            var dto = new NctsDeclarationDto();
            // Same-name, same-type copying cannot fill NctsDeclarationId from the entity's Id, so
            // the key is assigned explicitly right after.
            dto.InjectFrom(domain);
            dto.NctsDeclarationId = domain.Id;
            // Both null and empty collections are skipped. For an empty one, the Any check only
            // avoids a loop that would add nothing, so the DTO list keeps whatever the new DTO
            // started with.
            if (domain.TransitOffices != null && domain.TransitOffices.Any())
            {
                foreach(var domainCollection in domain.TransitOffices)
                {
                    // Appends to the list on the freshly built DTO, so that list must already
                    // exist after construction.
                    dto.TransitOffices.Add(domainCollection.ToDto());
                }
            }
            if (domain.Guarantees != null && domain.Guarantees.Any())
            {
                foreach(var domainCollection in domain.Guarantees)
                {
                    dto.Guarantees.Add(domainCollection.ToDto());
                }
            }
            if (domain.Items != null && domain.Items.Any())
            {
                foreach(var domainCollection in domain.Items)
                {
                    dto.Items.Add(domainCollection.ToDto());
                }
            }
            if (domain.RoutingCountries != null && domain.RoutingCountries.Any())
            {
                foreach(var domainCollection in domain.RoutingCountries)
                {
                    dto.RoutingCountries.Add(domainCollection.ToDto());
                }
            }
            // Null references are left at the DTO's default. A lookup missing on the entity
            // therefore arrives as null in the DTO rather than as an empty object.
            if (domain.DeclarationType != null)
            {
                dto.DeclarationType = domain.DeclarationType.ToDto();
            }
            if (domain.NctsMovement != null)
            {
                dto.NctsMovement = domain.NctsMovement.ToDto();
            }
            if (domain.Consignor != null)
            {
                dto.Consignor = domain.Consignor.ToDto();
            }
            if (domain.Consignee != null)
            {
                dto.Consignee = domain.Consignee.ToDto();
            }
            if (domain.Principal != null)
            {
                dto.Principal = domain.Principal.ToDto();
            }
            if (domain.BorderTransportCountry != null)
            {
                dto.BorderTransportCountry = domain.BorderTransportCountry.ToDto();
            }
            if (domain.BorderTransportMode != null)
            {
                dto.BorderTransportMode = domain.BorderTransportMode.ToDto();
            }
            if (domain.DepartureTransportCountry != null)
            {
                dto.DepartureTransportCountry = domain.DepartureTransportCountry.ToDto();
            }
            if (domain.DestinationCountry != null)
            {
                dto.DestinationCountry = domain.DestinationCountry.ToDto();
            }
            if (domain.DispatchCountry != null)
            {
                dto.DispatchCountry = domain.DispatchCountry.ToDto();
            }
            if (domain.InlandTransportMode != null)
            {
                dto.InlandTransportMode = domain.InlandTransportMode.ToDto();
            }
            if (domain.ProcedureType != null)
            {
                dto.ProcedureType = domain.ProcedureType.ToDto();
            }
            if (domain.DestinationCustomsOffice != null)
            {
                dto.DestinationCustomsOffice = domain.DestinationCustomsOffice.ToDto();
            }
            if (domain.DepartureCustomsOffice != null)
            {
                dto.DepartureCustomsOffice = domain.DepartureCustomsOffice.ToDto();
            }
            if (domain.SecurityConsignor != null)
            {
                dto.SecurityConsignor = domain.SecurityConsignor.ToDto();
            }
            if (domain.SecurityConsignee != null)
            {
                dto.SecurityConsignee = domain.SecurityConsignee.ToDto();
            }
            if (domain.SecurityCarrier != null)
            {
                dto.SecurityCarrier = domain.SecurityCarrier.ToDto();
            }
            if (domain.CrossingBorderTransportMode != null)
            {
                dto.CrossingBorderTransportMode = domain.CrossingBorderTransportMode.ToDto();
            }
            if (domain.MethodOfPayment != null)
            {
                dto.MethodOfPayment = domain.MethodOfPayment.ToDto();
            }
            return dto;
        }
    }
}
