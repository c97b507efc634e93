using CYRETIX.Sequoia.Common.Domain.Entities.Ctc;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.CtcService.Dto;
using CYRETIX.Sequoia.Service.Contracts.Events.Mappers;

namespace CYRETIX.Sequoia.Service.Contracts.CtcService.Mappers
{
    public static class CtcMovementAssociatedEntityDtoMapper
    {
        /// <summary>
        /// The dto must not be null: its id is read before any check, so a null argument throws
        /// NullReferenceException. The provider must also be non-null, since it is called at once.
        /// </summary>
        public static ICtcMovementAssociatedEntity ToDomain(this CtcMovementAssociatedEntityDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // Ensure dto properties are transfered to
            // the existing domain entity
            var domain = domainEntitiesProvider.CreateSequoiaEntity<ICtcMovementAssociatedEntity>(dto.CtcMovementAssociatedEntityId);
            domain.Type = dto.Type;
            domain.MovementReferenceNumber = dto.MovementReferenceNumber;
            domain.DeclarationUcr = dto.DeclarationUcr;
            domain.JobReference = dto.JobReference;
            domain.ShipmentReference = dto.ShipmentReference;
            domain.ConsolidationReference = dto.ConsolidationReference;
            domain.Packages = dto.Packages;
            domain.GrossWeight = dto.GrossWeight;
            domain.LocalReferenceNumber = dto.LocalReferenceNumber;

            // When a DTO identifier is null, the domain property is not assigned and keeps
            // whatever value the provider gave the entity; the same holds for all seven identifier
            // blocks below.
            if (dto.CtcMovementIdentifier != null)
            {
                // Identifiers go through the static EntityIdentifierDtoMapper call, which is
                // handed the same provider used for the entity itself.
                domain.CtcMovementIdentifier = EntityIdentifierDtoMapper.ToDomain(dto.CtcMovementIdentifier, domainEntitiesProvider);
            }

            if (dto.CdsDeclarationIdentifier != null)
            {
                domain.CdsDeclarationIdentifier = EntityIdentifierDtoMapper.ToDomain(dto.CdsDeclarationIdentifier, domainEntitiesProvider);
            }

            if (dto.JobIdentifier != null)
            {
                domain.JobIdentifier = EntityIdentifierDtoMapper.ToDomain(dto.JobIdentifier, domainEntitiesProvider);
            }

            if (dto.ShipmentIdentifier != null)
            {
                domain.ShipmentIdentifier = EntityIdentifierDtoMapper.ToDomain(dto.ShipmentIdentifier, domainEntitiesProvider);
            }

            if (dto.ConsolidationIdentifier != null)
            {
                domain.ConsolidationIdentifier = EntityIdentifierDtoMapper.ToDomain(dto.ConsolidationIdentifier, domainEntitiesProvider);
            }

            if (dto.AgentInventoryIdentifier != null)
            {
                domain.AgentInventoryIdentifier = EntityIdentifierDtoMapper.ToDomain(dto.AgentInventoryIdentifier, domainEntitiesProvider);
            }

            if (dto.CdsOleDeclarationIdentifier != null)
            {
                domain.CdsOleDeclarationIdentifier = EntityIdentifierDtoMapper.ToDomain(dto.CdsOleDeclarationIdentifier, domainEntitiesProvider);
            }

            return domain;
        }

        /// <summary>
        /// There is no null guard here, unlike the document mapper, so the entity must be non-null.
        /// Identifier properties on the new DTO stay null wherever the entity's link is null.
        /// </summary>
        public static CtcMovementAssociatedEntityDto ToDto(this ICtcMovementAssociatedEntity domain)
        {
            var dto = new CtcMovementAssociatedEntityDto();
            dto.CtcMovementAssociatedEntityId = domain.Id;
            dto.Type = domain.Type;
            dto.MovementReferenceNumber = domain.MovementReferenceNumber;
            dto.DeclarationUcr = domain.DeclarationUcr;
            dto.JobReference = domain.JobReference;
            dto.ShipmentReference = domain.ShipmentReference;
            dto.ConsolidationReference = domain.ConsolidationReference;
            dto.Packages = domain.Packages;
            dto.GrossWeight = domain.GrossWeight;
            dto.LocalReferenceNumber = domain.LocalReferenceNumber;

            if (domain.CtcMovementIdentifier != null)
            {
                dto.CtcMovementIdentifier = domain.CtcMovementIdentifier.ToDto();
            }

            if (domain.CdsDeclarationIdentifier != null)
            {
                dto.CdsDeclarationIdentifier = domain.CdsDeclarationIdentifier.ToDto();
            }

            if (domain.JobIdentifier != null)
            {
                dto.JobIdentifier = domain.JobIdentifier.ToDto();
            }

            if (domain.ShipmentIdentifier != null)
            {
                dto.ShipmentIdentifier = domain.ShipmentIdentifier.ToDto();
            }

            if (domain.ConsolidationIdentifier != null)
            {
                dto.ConsolidationIdentifier = domain.ConsolidationIdentifier.ToDto();
            }

            if (domain.AgentInventoryIdentifier != null)
            {
                dto.AgentInventoryIdentifier = domain.AgentInventoryIdentifier.ToDto();
            }

            if (domain.CdsOleDeclarationIdentifier != null)
            {
                dto.CdsOleDeclarationIdentifier = domain.CdsOleDeclarationIdentifier.ToDto();
            }

            return dto;
        }
    }
}
