using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.DeclarationService.Dto;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.DeclarationService.Mappers
{
    public static class RemovalDeclarationDtoMapper
    {
        public static IRemovalDeclaration ToDomain(this RemovalDeclarationDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // A null dto throws a NullReferenceException here, because RemovalId is read before
            // any check.
            var domain = domainEntitiesProvider.CreateSequoiaEntity<IRemovalDeclaration>(dto.RemovalId);
            domain.InjectFrom(dto);
            // These assignments come after InjectFrom, so they override anything injection copied
            // for the same property. A null DTO reference is skipped, and the entity keeps its
            // existing value. For example, a DTO with only OnwardCarrier and DeclarationType set
            // changes just those two references.
            if (dto.TranshipmentValueCurrency != null)
            {
                domain.TranshipmentValueCurrency = dto.TranshipmentValueCurrency.ToDomain(domainEntitiesProvider);
            }
            if (dto.OnwardCarrier != null)
            {
                domain.OnwardCarrier = dto.OnwardCarrier.ToDomain(domainEntitiesProvider);
            }
            if (dto.InterAirportDestinationShed != null)
            {
                domain.InterAirportDestinationShed = dto.InterAirportDestinationShed.ToDomain(domainEntitiesProvider);
            }
            if (dto.DestinationLocation != null)
            {
                domain.DestinationLocation = dto.DestinationLocation.ToDomain(domainEntitiesProvider);
            }
            if (dto.TranshipmentShipmentPort != null)
            {
                domain.TranshipmentShipmentPort = dto.TranshipmentShipmentPort.ToDomain(domainEntitiesProvider);
            }
            if (dto.TranshipmentDestinationCountry != null)
            {
                domain.TranshipmentDestinationCountry = dto.TranshipmentDestinationCountry.ToDomain(domainEntitiesProvider);
            }
            if (dto.DeclarationType != null)
            {
                domain.DeclarationType = dto.DeclarationType.ToDomain(domainEntitiesProvider);
            }
            return domain;
        }

        public static RemovalDeclarationDto ToDto(this IRemovalDeclaration domain)
        {
            // Starts from a new DTO, so each reference that is null on the domain stays at the DTO
            // constructor's value.
            var target = new RemovalDeclarationDto();
            target.InjectFrom(domain);
            // This is set after injection, so RemovalId always equals the domain Id.
            target.RemovalId = domain.Id;
            if (domain.TranshipmentValueCurrency != null)
            {
                target.TranshipmentValueCurrency = domain.TranshipmentValueCurrency.ToDto();
            }
            if (domain.OnwardCarrier != null)
            {
                target.OnwardCarrier = domain.OnwardCarrier.ToDto();
            }
            if (domain.InterAirportDestinationShed != null)
            {
                target.InterAirportDestinationShed = domain.InterAirportDestinationShed.ToDto();
            }
            if (domain.DestinationLocation != null)
            {
                target.DestinationLocation = domain.DestinationLocation.ToDto();
            }
            if (domain.TranshipmentShipmentPort != null)
            {
                target.TranshipmentShipmentPort = domain.TranshipmentShipmentPort.ToDto();
            }
            if (domain.TranshipmentDestinationCountry != null)
            {
                target.TranshipmentDestinationCountry = domain.TranshipmentDestinationCountry.ToDto();
            }
            if (domain.DeclarationType != null)
            {
                target.DeclarationType = domain.DeclarationType.ToDto();
            }
            return target;
        }
    }
}
