/*
 * Maps one house consignment item between the domain interface and the Helios DTO. It copies the
 * item numbers, descriptive codes, masses, deletion flag and consignment reference directly.
 * Packaging, supporting and transport documents and the additional reference go through their own
 * overloads, and those nested conversions run inside each call. The item list mapper calls these
 * methods per element. A null input yields null in both directions.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.UnloadingRemarks;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ncts5.UnloadingRemarks;

namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.Ncts5.UnloadingRemarks
{
    public static class Ncts5UnloadingRemarksHouseConsignmentItemHeliosDtoMapper
    {
        public static Ncts5UnloadingRemarksHouseConsignmentItemHeliosDto ToHeliosContract(this ICtcUnloadingRemarksHouseConsignmentItem domainObject)
        {
            if (domainObject == null)
            {
                return null;
            }

            // The masses are assigned as they are, with no unit conversion, rounding or check that
            // net mass does not exceed gross mass. Nested properties go through extension calls
            // that receive null when they are absent.
            return new Ncts5UnloadingRemarksHouseConsignmentItemHeliosDto
                       {
                           GoodsItemNumber = domainObject.GoodsItemNumber,
                           DeclarationGoodsItemNumber = domainObject.DeclarationGoodsItemNumber,
                           GoodsDescription = domainObject.GoodsDescription,
                           CusCode = domainObject.CusCode,
                           CommodityCode = domainObject.CommodityCode,
                           GrossMass = domainObject.GrossMass,
                           NetMass = domainObject.NetMass,
                           PackagesAndMarks = domainObject.PackagesAndMarks.ToHeliosContract(),
                           SupportingDocuments = domainObject.SupportingDocuments.ToHeliosContract(),
                           TransportDocuments = domainObject.TransportDocuments.ToHeliosContract(),
                           AdditionalReference = domainObject.AdditionalReference.ToHeliosContract(),
                           IsDeleted = domainObject.IsDeleted,
                           ReferenceNumberUcr = domainObject.UniqueConsignmentReference
                       };
        }

        /// <summary>
        /// Rebuilds a domain item from the DTO, property for property, in the same order as
        /// ToHeliosContract.
        /// </summary>
        public static ICtcUnloadingRemarksHouseConsignmentItem ToDomain(this Ncts5UnloadingRemarksHouseConsignmentItemHeliosDto publicDto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            if (publicDto == null)
            {
                return null;
            }

            // The entity is obtained from the provider and filled in place. The same provider is
            // passed to every nested conversion.
            var ctcUnloadingRemarksHouseConsignmentItem = domainEntitiesProvider.CreateSequoiaEntity<ICtcUnloadingRemarksHouseConsignmentItem>();
            // GoodsItemNumber and DeclarationGoodsItemNumber are separate values, and each is
            // copied into its own property. Swapping them would misnumber items without any error.
            ctcUnloadingRemarksHouseConsignmentItem.GoodsItemNumber = publicDto.GoodsItemNumber;
            ctcUnloadingRemarksHouseConsignmentItem.DeclarationGoodsItemNumber = publicDto.DeclarationGoodsItemNumber;
            ctcUnloadingRemarksHouseConsignmentItem.GoodsDescription = publicDto.GoodsDescription;
            ctcUnloadingRemarksHouseConsignmentItem.CusCode = publicDto.CusCode;
            ctcUnloadingRemarksHouseConsignmentItem.CommodityCode = publicDto.CommodityCode;
            ctcUnloadingRemarksHouseConsignmentItem.GrossMass = publicDto.GrossMass;
            ctcUnloadingRemarksHouseConsignmentItem.NetMass = publicDto.NetMass;
            ctcUnloadingRemarksHouseConsignmentItem.PackagesAndMarks = publicDto.PackagesAndMarks.ToDomain(domainEntitiesProvider);
            ctcUnloadingRemarksHouseConsignmentItem.SupportingDocuments = publicDto.SupportingDocuments.ToDomain(domainEntitiesProvider);
            ctcUnloadingRemarksHouseConsignmentItem.TransportDocuments = publicDto.TransportDocuments.ToDomain(domainEntitiesProvider);
            ctcUnloadingRemarksHouseConsignmentItem.AdditionalReference = publicDto.AdditionalReference.ToDomain(domainEntitiesProvider);
            // The deletion flag is carried across unchanged. An item marked as deleted is still
            // mapped and returned, not filtered out.
            ctcUnloadingRemarksHouseConsignmentItem.IsDeleted = publicDto.IsDeleted;
            // The reference property is named ReferenceNumberUcr on the DTO and
            // UniqueConsignmentReference on the domain side. Both mapping directions must change
            // together.
            ctcUnloadingRemarksHouseConsignmentItem.UniqueConsignmentReference = publicDto.ReferenceNumberUcr;
            return ctcUnloadingRemarksHouseConsignmentItem;
        }
    }
}
