/*
 * Maps one goods reference between ICtcGoodsReference and Ncts5GoodsReferenceHeliosDto by copying
 * its sequence number and declaration goods item number, returning null for null input in either
 * direction.
 */
namespace CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosContracts.Ncts5.Mapping
{
    using CYRETIX.Sequoia.Common.Domain.Entities.Ctc;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosContracts.Ncts5.Declaration;

    public static class Ncts5GoodsReferenceHeliosDtoMapper
    {
        public static Ncts5GoodsReferenceHeliosDto ToHeliosContract(this ICtcGoodsReference domainObject)
        {
            if (domainObject == null)
            {
                return null;
            }

            return new Ncts5GoodsReferenceHeliosDto
            {
                SequenceNumber = domainObject.SequenceNumber,
                DeclarationGoodsItemNumber = domainObject.DeclarationGoodsItemNumber,
            };
        }

        /// <summary>
        /// The target is an interface, so the entity comes from the provider's CreateSequoiaEntity.
        /// The two numbers are then copied unchanged, so a DTO with SequenceNumber 2 and
        /// DeclarationGoodsItemNumber 5 yields an entity carrying 2 and 5.
        /// </summary>
        public static ICtcGoodsReference ToDomain(this Ncts5GoodsReferenceHeliosDto publicDto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            if (publicDto == null)
            {
                return null;
            }

            var result = domainEntitiesProvider.CreateSequoiaEntity<ICtcGoodsReference>();

            result.SequenceNumber = publicDto.SequenceNumber;
            result.DeclarationGoodsItemNumber = publicDto.DeclarationGoodsItemNumber;

            return result;
        }
    }
}
