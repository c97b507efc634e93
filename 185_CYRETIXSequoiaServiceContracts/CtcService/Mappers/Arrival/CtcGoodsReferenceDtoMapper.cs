using CYRETIX.Sequoia.Common.Domain.Entities.Ctc;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.CtcService.Dto.Arrival;

namespace CYRETIX.Sequoia.Service.Contracts.CtcService.Mappers.Arrival
{
    using CYRETIX.Sequoia.Service.Contracts.CtcService.Dto.Arrival;
	using CYRETIX.Sequoia.Service.Contracts.CtcService.Mappers.Arrival;

	/// <summary>
	/// Provides mapping functionality for Ctc Goods Reference piece
	/// </summary>
	public static class CtcGoodsReferenceDtoMapper
    {
        /// <summary>
        /// Maps a ctc domain object into a CtcGoodsReferenceDto dto object
        /// </summary>
        /// <param name="domainObject">The current instance of the <see cref="ICtcGoodsReference"/> domain object.</param>
        /// <returns>The CtcGoodsReferenceDto dto object equivalent of this instance.</returns>
        public static CtcGoodsReferenceDto ToDto(this ICtcGoodsReference domainObject)
        {
            if (domainObject == null)
            {
                return null;
            }
            
            return new CtcGoodsReferenceDto
			{
				SequenceNumber = domainObject.SequenceNumber,
				DeclarationGoodsItemNumber = domainObject.DeclarationGoodsItemNumber,
			};
        }
        
        /// <summary>
        /// Maps a CtcGoodsReferenceDto dto object into ctc domain object
        /// </summary>
        /// <param name="publicDto">The current instance of the <see cref="CtcGoodsReferenceDto"/> dto object.</param>
        /// <param name="domainEntitiesProvider">The domain entities provider.</param>
        /// <returns>The ctc domain object equivalent of this instance.</returns>
        public static ICtcGoodsReference ToDomain(this CtcGoodsReferenceDto publicDto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            if (publicDto == null)
            {
                return null;
            }

            var ctcGoodsReference = domainEntitiesProvider.CreateSequoiaEntity<ICtcGoodsReference>();
			ctcGoodsReference.SequenceNumber = publicDto.SequenceNumber;
			ctcGoodsReference.DeclarationGoodsItemNumber = publicDto.DeclarationGoodsItemNumber;
            
            return ctcGoodsReference;
        }
    }
}
