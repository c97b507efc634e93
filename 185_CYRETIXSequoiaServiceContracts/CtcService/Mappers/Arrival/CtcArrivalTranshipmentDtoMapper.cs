using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Arrival;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.CtcService.Dto.Arrival;

namespace CYRETIX.Sequoia.Service.Contracts.CtcService.Mappers.Arrival
{
    using CYRETIX.Sequoia.Service.Contracts.CtcService.Dto.Arrival;
	using CYRETIX.Sequoia.Service.Contracts.CtcService.Mappers.Arrival;

	/// <summary>
	/// Provides mapping functionality for Ctc Arrival Transhipments
	/// </summary>
	public static class CtcArrivalTranshipmentDtoMapper
    {
        /// <summary>
        /// Maps a ctc domain object into a CtcArrivalTranshipmentDto dto object
        /// </summary>
        /// <param name="domainObject">The current instance of the <see cref="ICtcArrivalTranshipment"/> domain object.</param>
        /// <returns>The CtcArrivalTranshipmentDto dto object equivalent of this instance.</returns>
        public static CtcArrivalTranshipmentDto ToDto(this ICtcArrivalTranshipment domainObject)
        {
            if (domainObject == null)
            {
                return null;
            }
            
            return new CtcArrivalTranshipmentDto
			{
				ContainerIndicator = domainObject.ContainerIndicator,
				IdentificationType = domainObject.IdentificationType,
				IdentificationNumber = domainObject.IdentificationNumber,
				Nationality = domainObject.Nationality,
			};
        }
        
        /// <summary>
        /// Maps a CtcArrivalTranshipmentDto dto object into ctc domain object
        /// </summary>
        /// <param name="publicDto">The current instance of the <see cref="CtcArrivalTranshipmentDto"/> dto object.</param>
        /// <param name="domainEntitiesProvider">The domain entities provider.</param>
        /// <returns>The ctc domain object equivalent of this instance.</returns>
        public static ICtcArrivalTranshipment ToDomain(this CtcArrivalTranshipmentDto publicDto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            if (publicDto == null)
            {
                return null;
            }

            var ctcArrivalTranshipment = domainEntitiesProvider.CreateSequoiaEntity<ICtcArrivalTranshipment>();
			ctcArrivalTranshipment.ContainerIndicator = publicDto.ContainerIndicator;
			ctcArrivalTranshipment.IdentificationType = publicDto.IdentificationType;
			ctcArrivalTranshipment.IdentificationNumber = publicDto.IdentificationNumber;
			ctcArrivalTranshipment.Nationality = publicDto.Nationality;
            
            return ctcArrivalTranshipment;
        }
    }
}
