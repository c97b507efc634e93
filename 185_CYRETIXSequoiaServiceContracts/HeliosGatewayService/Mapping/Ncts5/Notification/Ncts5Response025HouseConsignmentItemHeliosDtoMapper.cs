using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Notification;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ncts5.Notification;
using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.Ncts5.Declaration;

namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.Ncts5.Notification
{
    public static class Ncts5Response025HouseConsignmentItemHeliosDtoMapper
    {
        public static Ncts5Response025HouseConsignmentItemHeliosDto ToHeliosContract(this ICtcResponse025HouseConsignmentItem domainObject)
        {
            // Null in gives null out, so the list mapper puts a null entry where the source list
            // held null.
            if (domainObject == null)
            {
                return null;
            }

            return new Ncts5Response025HouseConsignmentItemHeliosDto
            {
                GoodsItemNumber = domainObject.GoodsItemNumber,
                DeclarationGoodsItemNumber = domainObject.DeclarationGoodsItemNumber,
                ReleaseType = domainObject.ReleaseType,
                GoodsDescription = domainObject.GoodsDescription,
                CusCode = domainObject.CusCode,
                CommodityCode = domainObject.CommodityCode,
                DangerousGoods = domainObject.DangerousGoods.ToHeliosContract(),
                GrossMass = domainObject.GrossMass,
                NetMass = domainObject.NetMass,
                Packaging = domainObject.Packaging.ToHeliosContract(),
            };
        }

        public static ICtcResponse025HouseConsignmentItem ToDomain(this Ncts5Response025HouseConsignmentItemHeliosDto publicDto,IDomainEntitiesProvider domainEntitiesProvider)
        {
            if (publicDto == null)
            {
                return null;
            }

            // The entity is created by the provider before any field is set, and the nested
            // dangerous goods and packaging mappings reuse the same provider.
            var ctcResponse025HouseConsignment = domainEntitiesProvider.CreateSequoiaEntity<ICtcResponse025HouseConsignmentItem>();
            ctcResponse025HouseConsignment.GoodsItemNumber = publicDto.GoodsItemNumber;
            ctcResponse025HouseConsignment.DeclarationGoodsItemNumber = publicDto.DeclarationGoodsItemNumber;
            ctcResponse025HouseConsignment.ReleaseType = publicDto.ReleaseType;
            ctcResponse025HouseConsignment.GoodsDescription = publicDto.GoodsDescription;
            ctcResponse025HouseConsignment.CusCode = publicDto.CusCode;
            ctcResponse025HouseConsignment.CommodityCode = publicDto.CommodityCode;
            ctcResponse025HouseConsignment.DangerousGoods = publicDto.DangerousGoods.ToDomain(domainEntitiesProvider);
            ctcResponse025HouseConsignment.GrossMass = publicDto.GrossMass;
            ctcResponse025HouseConsignment.NetMass = publicDto.NetMass;
            ctcResponse025HouseConsignment.Packaging = publicDto.Packaging.ToDomain(domainEntitiesProvider);


            return ctcResponse025HouseConsignment;
        }
    }
}
