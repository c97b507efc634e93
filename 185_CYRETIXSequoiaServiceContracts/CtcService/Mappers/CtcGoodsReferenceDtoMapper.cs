using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.CtcService.Dto;

namespace CYRETIX.Sequoia.Service.Contracts.CtcService.Mappers
{
    using CYRETIX.Sequoia.Common.Domain.Entities.Ctc;

    public static class CtcGoodsReferenceDtoMapper
    {
        public static CtcGoodsReferenceDto ToDto(this ICtcGoodsReference domainObject)
        {
            if (domainObject == null)
            {
                return null;
            }

            CtcGoodsReferenceDto dto = new CtcGoodsReferenceDto
                    {
                        SequenceNumber = domainObject.SequenceNumber,
                        DeclarationGoodsItemNumber = domainObject.DeclarationGoodsItemNumber
                    };

            return dto;
        }


        public static ICtcGoodsReference ToDomain(this CtcGoodsReferenceDto publicDto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            if (publicDto == null)
            {
                return null;
            }

            // The provider creates the interface instance and is only called when publicDto is
            // non-null.
            ICtcGoodsReference domainObject = domainEntitiesProvider.CreateSequoiaEntity<ICtcGoodsReference>();
            domainObject.SequenceNumber = publicDto.SequenceNumber;
            domainObject.DeclarationGoodsItemNumber = publicDto.DeclarationGoodsItemNumber;
            return domainObject;
        }



    }
}
