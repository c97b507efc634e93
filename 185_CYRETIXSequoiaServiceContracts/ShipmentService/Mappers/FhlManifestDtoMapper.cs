using CYRETIX.Sequoia.Common.Domain.Entities.Shipment;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.ShipmentService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.ShipmentService.Mappers
{
    public static class FhlManifestDtoMapper 
    {
        public static IFhlManifest ToDomain(this FhlManifestDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var domain = domainEntitiesProvider.CreateSequoiaEntity<IFhlManifest>();

            // InjectFrom runs first, and the hand-mapped children are assigned after it. Nested
            // objects whose types differ between DTO and entity are not matched by the injection,
            // which is why each is converted explicitly.
            domain.InjectFrom(dto);
            if (dto.MasterAirWaybillConsignmentData != null)
            {
                domain.MasterAirWaybillConsignmentData = dto.MasterAirWaybillConsignmentData.ToDomain(domainEntitiesProvider);
            }
            if (dto.HouseWaybillDetailsData != null)
            {
                // Each details entry is converted and appended to the entity's pre-created list in
                // source order; for example, two DTO entries give two entity entries in the same
                // order.
                foreach (var fhlHouseWaybillDetailsDto in dto.HouseWaybillDetailsData)
                {
                    domain.HouseWaybillDetailsData.Add(fhlHouseWaybillDetailsDto.ToDomain(domainEntitiesProvider));
                }
            }
            if (dto.ConsigneeData != null)
            {
                domain.ConsigneeData = dto.ConsigneeData.ToDomain(domainEntitiesProvider);
            }
            if (dto.ShipperData != null)
            {
                domain.ShipperData = dto.ShipperData.ToDomain(domainEntitiesProvider);
            }
            if (dto.ChargeDeclarationsData != null)
            {
                domain.ChargeDeclarationsData = dto.ChargeDeclarationsData.ToDomain(domainEntitiesProvider);
            }

            return domain;

        }
        public static FhlManifestDto ToDto(this IFhlManifest domain)
        {
            var dto = new FhlManifestDto();

            dto.InjectFrom(domain);
            if (domain.MasterAirWaybillConsignmentData != null)
            {
                dto.MasterAirWaybillConsignmentData = domain.MasterAirWaybillConsignmentData.ToDto();
            }
            if (domain.HouseWaybillDetailsData != null)
            {
                // Entries go through ToDto in the order of the entity's collection and are
                // appended to the list the new FhlManifestDto already holds.
                foreach (var fhlHouseWaybillDetails in domain.HouseWaybillDetailsData)
                {
                    dto.HouseWaybillDetailsData.Add(fhlHouseWaybillDetails.ToDto());
                }
            }
            if (domain.ConsigneeData != null)
            {
                dto.ConsigneeData = domain.ConsigneeData.ToDto();
            }
            if (domain.ShipperData != null)
            {
                dto.ShipperData = domain.ShipperData.ToDto();
            }
            if (domain.ChargeDeclarationsData != null)
            {
                dto.ChargeDeclarationsData = domain.ChargeDeclarationsData.ToDto();
            }

            return dto;
        }
    }
}
