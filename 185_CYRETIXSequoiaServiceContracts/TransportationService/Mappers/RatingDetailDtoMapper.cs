using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.TransportationService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.TransportationService.Mappers
{
    public static class RatingDetailDtoMapper
    {
        public static IRatingDetail ToDomain(this RatingDetailDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // The entity is created with AirWaybillRatingId, so its id is fixed before injection
            // runs.
            var domain = domainEntitiesProvider.CreateSequoiaEntity<IRatingDetail>(dto.AirWaybillRatingId);
            domain.InjectFrom(dto);

            // Lines are converted one at a time in slot order; each slot maps only to the slot of
            // the same number, so positions are kept.
            if (dto.RatingDetail1 != null)
            {
                domain.RatingDetail1 = dto.RatingDetail1.ToDomain(domainEntitiesProvider);
            }
            if (dto.RatingDetail2 != null)
            {
                domain.RatingDetail2 = dto.RatingDetail2.ToDomain(domainEntitiesProvider);
            }
            if (dto.RatingDetail3 != null)
            {
                domain.RatingDetail3 = dto.RatingDetail3.ToDomain(domainEntitiesProvider);
            }
            if (dto.RatingDetail4 != null)
            {
                domain.RatingDetail4 = dto.RatingDetail4.ToDomain(domainEntitiesProvider);
            }
            if (dto.RatingDetail5 != null)
            {
                domain.RatingDetail5 = dto.RatingDetail5.ToDomain(domainEntitiesProvider);
            }
            if (dto.RatingDetail6 != null)
            {
                domain.RatingDetail6 = dto.RatingDetail6.ToDomain(domainEntitiesProvider);
            }
            if (dto.RatingDetail7 != null)
            {
                domain.RatingDetail7 = dto.RatingDetail7.ToDomain(domainEntitiesProvider);
            }
            if (dto.RatingDetail8 != null)
            {
                domain.RatingDetail8 = dto.RatingDetail8.ToDomain(domainEntitiesProvider);
            }
            if (dto.RatingDetail9 != null)
            {
                domain.RatingDetail9 = dto.RatingDetail9.ToDomain(domainEntitiesProvider);
            }
            if (dto.RatingDetail10 != null)
            {
                domain.RatingDetail10 = dto.RatingDetail10.ToDomain(domainEntitiesProvider);
            }
            if (dto.RatingDetail11 != null)
            {
                domain.RatingDetail11 = dto.RatingDetail11.ToDomain(domainEntitiesProvider);
            }
            // FwbDataApplicable is converted like the lines, but it is a separate nested object
            // rather than a twelfth line.
            if (dto.FwbDataApplicable != null)
            {
                domain.FwbDataApplicable = dto.FwbDataApplicable.ToDomain(domainEntitiesProvider);
            }
            return domain;
        }

        public static RatingDetailDto ToDto(this IRatingDetail domain)
        {
            var dto = new RatingDetailDto();
            dto.InjectFrom(domain);
            // The key is assigned after injection so AirWaybillRatingId always equals domain.Id.
            dto.AirWaybillRatingId = domain.Id;

            // Each non-null slot is replaced by a newly produced DTO from its mapper; a null slot
            // leaves the DTO property as injection left it.
            if (domain.RatingDetail1 != null)
            {
                dto.RatingDetail1 = domain.RatingDetail1.ToDto();
            }
            if (domain.RatingDetail2 != null)
            {
                dto.RatingDetail2 = domain.RatingDetail2.ToDto();
            }
            if (domain.RatingDetail3 != null)
            {
                dto.RatingDetail3 = domain.RatingDetail3.ToDto();
            }
            if (domain.RatingDetail4 != null)
            {
                dto.RatingDetail4 = domain.RatingDetail4.ToDto();
            }
            if (domain.RatingDetail5 != null)
            {
                dto.RatingDetail5 = domain.RatingDetail5.ToDto();
            }
            if (domain.RatingDetail6 != null)
            {
                dto.RatingDetail6 = domain.RatingDetail6.ToDto();
            }
            if (domain.RatingDetail7 != null)
            {
                dto.RatingDetail7 = domain.RatingDetail7.ToDto();
            }
            if (domain.RatingDetail8 != null)
            {
                dto.RatingDetail8 = domain.RatingDetail8.ToDto();
            }
            if (domain.RatingDetail9 != null)
            {
                dto.RatingDetail9 = domain.RatingDetail9.ToDto();
            }
            if (domain.RatingDetail10 != null)
            {
                dto.RatingDetail10 = domain.RatingDetail10.ToDto();
            }
            if (domain.RatingDetail11 != null)
            {
                dto.RatingDetail11 = domain.RatingDetail11.ToDto();
            }
            // This last nested object mirrors the inbound conversion, so a round trip keeps
            // FwbDataApplicable when it is present.
            if (domain.FwbDataApplicable != null)
            {
                dto.FwbDataApplicable = domain.FwbDataApplicable.ToDto();
            }
            return dto;
        }
    }
}
