using CYRETIX.Sequoia.Common.Domain.Entities.Ctc;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.CtcService.Dto;
using CYRETIX.Sequoia.Service.Contracts.CtcService.Mappers.Declaration;

namespace CYRETIX.Sequoia.Service.Contracts.CtcService.Mappers
{
    public static class CtcMovementDtoMapper
    {
        /// <summary>
        /// Neither the dto nor the provider is checked, and the id is read at once, so both must be
        /// non-null.
        /// </summary>
        public static ICtcMovement ToDomain(this CtcMovementDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var domain = domainEntitiesProvider.CreateSequoiaEntity<ICtcMovement>(dto.CtcMovementId);
            domain.TraderReference = dto.TraderReference;
            domain.LocalReferenceNumber = dto.LocalReferenceNumber;
            domain.MovementReferenceNumber = dto.MovementReferenceNumber;
            domain.TransportCountry = dto.TransportCountry;
            domain.TransportType = dto.TransportType;
            domain.TransportIdentity = dto.TransportIdentity;

            domain.TransportDateTime = dto.TransportDateTime;
            domain.StatusCode = dto.StatusCode;
            domain.StatusText = dto.StatusText;
            domain.StatusDateTime = dto.StatusDateTime;
            domain.MovementType = dto.MovementType;
            domain.CreatedBy = dto.CreatedBy;
            domain.ModifiedBy = dto.ModifiedBy;
            domain.IsFallbackProcedure = dto.IsFallbackProcedure;
            domain.AssociatedFallbackProfileName = dto.AssociatedFallbackProfileName;
            domain.FinalisedDateTime = dto.FinalisedDateTime;

            // Each nested object is converted only when present; when it is absent, the domain
            // property is left as the provider created it.
            if (dto.Customer != null)
            {
                domain.Customer = dto.Customer.ToDomain(domainEntitiesProvider);
            }
            if (dto.Consignor != null)
            {
                domain.Consignor = dto.Consignor.ToDomain(domainEntitiesProvider);
            }
            if (dto.Consignee != null)
            {
                domain.Consignee = dto.Consignee.ToDomain(domainEntitiesProvider);
            }
            if (dto.PlaceOfLoading != null)
            {
                domain.PlaceOfLoading = dto.PlaceOfLoading.ToDomain(domainEntitiesProvider);
            }
            if (dto.PlaceOfUnLoading != null)
            {
                domain.PlaceOfUnLoading = dto.PlaceOfUnLoading.ToDomain(domainEntitiesProvider);
            }

            // External references are always assigned, because the list mapper turns a null DTO
            // list into an empty domain list.
            domain.ExternalReferences = CtcMovementExternalReferenceDtoMapper.ToDomain(dto.ExternalReferences, domainEntitiesProvider);

            return domain;
        }

        /// <summary>
        /// The entity must be non-null. Its Id becomes CtcMovementId, so the DTO can be mapped back
        /// onto the same entity id.
        /// </summary>
        public static CtcMovementDto ToDto(this ICtcMovement domain)
        {
            var dto = new CtcMovementDto();
            dto.CtcMovementId = domain.Id;
            dto.TraderReference = domain.TraderReference;
            dto.LocalReferenceNumber = domain.LocalReferenceNumber;
            dto.MovementReferenceNumber = domain.MovementReferenceNumber;
            dto.TransportCountry = domain.TransportCountry;
            dto.TransportType = domain.TransportType;
            dto.TransportIdentity = domain.TransportIdentity;

            dto.TransportDateTime = domain.TransportDateTime;
            dto.StatusCode = domain.StatusCode;
            dto.StatusText = domain.StatusText;
            dto.StatusDateTime = domain.StatusDateTime;
            dto.MovementType = domain.MovementType;
            dto.CreatedBy = domain.CreatedBy;
            dto.ModifiedBy = domain.ModifiedBy;
            dto.IsFallbackProcedure = domain.IsFallbackProcedure;
            dto.AssociatedFallbackProfileName = domain.AssociatedFallbackProfileName;
            dto.FinalisedDateTime = domain.FinalisedDateTime;
            dto.MovementType = domain.MovementType;
            if (domain.Customer != null)
            {
                dto.Customer = domain.Customer.ToDto();
            }
            if (domain.Consignor != null)
            {
                dto.Consignor = domain.Consignor.ToDto();
            }
            if (domain.Consignee != null)
            {
                dto.Consignee = domain.Consignee.ToDto();
            }
            if (domain.PlaceOfLoading != null)
            {
                dto.PlaceOfLoading = domain.PlaceOfLoading.ToDto();
            }
            if (domain.PlaceOfUnLoading != null)
            {
                dto.PlaceOfUnLoading = domain.PlaceOfUnLoading.ToDto();
            }

            dto.ExternalReferences = CtcMovementExternalReferenceDtoMapper.ToDto(domain.ExternalReferences);

            return dto;
        }
    }
}
