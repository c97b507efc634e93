using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Arrival;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.CtcService.Dto.Arrival;

namespace CYRETIX.Sequoia.Service.Contracts.CtcService.Mappers.Arrival
{
    using CYRETIX.Sequoia.Service.Contracts.CtcService.Dto.Arrival;
	using CYRETIX.Sequoia.Service.Contracts.CtcService.Mappers.Arrival;

	/// <summary>
	/// Provides mapping functionality for Ctc Arrival Authorisations
	/// </summary>
	public static class CtcArrivalAuthorisationDtoMapper
    {
        /// <summary>
        /// Maps a ctc domain object into a CtcArrivalAuthorisationDto dto object
        /// </summary>
        /// <param name="domainObject">The current instance of the <see cref="ICtcArrivalAuthorisation"/> domain object.</param>
        /// <returns>The CtcArrivalAuthorisationDto dto object equivalent of this instance.</returns>
        public static CtcArrivalAuthorisationDto ToDto(this ICtcArrivalAuthorisation domainObject)
        {
            if (domainObject == null)
            {
                return null;
            }
            
            return new CtcArrivalAuthorisationDto
			{
				SequenceNumber = domainObject.SequenceNumber,
				Type = domainObject.Type,
				ReferenceNumber = domainObject.ReferenceNumber,
			};
        }
        
        /// <summary>
        /// Maps a CtcArrivalAuthorisationDto dto object into ctc domain object
        /// </summary>
        /// <param name="publicDto">The current instance of the <see cref="CtcArrivalAuthorisationDto"/> dto object.</param>
        /// <param name="domainEntitiesProvider">The domain entities provider.</param>
        /// <returns>The ctc domain object equivalent of this instance.</returns>
        public static ICtcArrivalAuthorisation ToDomain(this CtcArrivalAuthorisationDto publicDto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            if (publicDto == null)
            {
                return null;
            }

            var ctcArrivalAuthorisation = domainEntitiesProvider.CreateSequoiaEntity<ICtcArrivalAuthorisation>();
			ctcArrivalAuthorisation.SequenceNumber = publicDto.SequenceNumber;
			ctcArrivalAuthorisation.Type = publicDto.Type;
			ctcArrivalAuthorisation.ReferenceNumber = publicDto.ReferenceNumber;
            
            return ctcArrivalAuthorisation;
        }
    }
}
