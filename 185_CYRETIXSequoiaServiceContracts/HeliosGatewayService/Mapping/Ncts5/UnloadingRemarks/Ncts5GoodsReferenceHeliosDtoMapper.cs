/*
 * Copies a goods reference's sequence number and declaration goods item number between the
 * ICtcGoodsReference domain entity and Ncts5GoodsReferenceHeliosDto, with one method per
 * direction; Ncts5GoodsReferenceHeliosDtoListMapper calls these for each list element.
 */
namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.Ncts5.UnloadingRemarks
{
    using CYRETIX.Sequoia.Common.Domain.Entities.Ctc;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ncts5.UnloadingRemarks;

    public static class Ncts5GoodsReferenceHeliosDtoMapper
    {
        public static Ncts5GoodsReferenceHeliosDto ToHeliosContract(this ICtcGoodsReference domainObject)
        {
            // Being an extension method, this can be called on a null reference without throwing;
            // it simply returns null.
            if (domainObject == null)
            {
                return null;
            }

            return new Ncts5GoodsReferenceHeliosDto
            {
                SequenceNumber = domainObject.SequenceNumber,
                DeclarationGoodsItemNumber = domainObject.DeclarationGoodsItemNumber
            };
        }

        public static ICtcGoodsReference ToDomain(this Ncts5GoodsReferenceHeliosDto publicDto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            if (publicDto == null)
            {
                return null;
            }

            // The entity comes from the provider, since the code works against the
            // ICtcGoodsReference interface and names no concrete type to construct.
            ICtcGoodsReference domainObject = domainEntitiesProvider.CreateSequoiaEntity<ICtcGoodsReference>();

            domainObject.SequenceNumber = publicDto.SequenceNumber;
            domainObject.DeclarationGoodsItemNumber = publicDto.DeclarationGoodsItemNumber;

            return domainObject;
        }
    }
}
