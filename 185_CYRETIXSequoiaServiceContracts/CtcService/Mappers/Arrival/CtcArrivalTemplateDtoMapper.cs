using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Arrival;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.CtcService.Dto.Arrival;

namespace CYRETIX.Sequoia.Service.Contracts.CtcService.Mappers.Arrival
{
    using CYRETIX.Sequoia.Service.Contracts.CtcService.Dto.Arrival;
	using CYRETIX.Sequoia.Service.Contracts.CtcService.Mappers.Arrival;

	/// <summary>
	/// Provides mapping functionality for Ctc Arrival Templates
	/// </summary>
	public static class CtcArrivalTemplateDtoMapper
    {
        /// <summary>
        /// Maps a ctc domain object into a CtcArrivalTemplateDto dto object
        /// </summary>
        /// <param name="domainObject">The current instance of the <see cref="ICtcArrivalTemplate"/> domain object.</param>
        /// <returns>The CtcArrivalTemplateDto dto object equivalent of this instance.</returns>
        public static CtcArrivalTemplateDto ToDto(this ICtcArrivalTemplate domainObject)
        {
            if (domainObject == null)
            {
                return null;
            }
            
            return new CtcArrivalTemplateDto
			{
				CtcArrivalTemplateId = domainObject.Id,
				Description = domainObject.Description,
				Name = domainObject.Name,
				ArrivalTemplate = domainObject.ArrivalTemplate.ToDto(),
			};
        }
        
        /// <summary>
        /// Maps a CtcArrivalTemplateDto dto object into ctc domain object
        /// </summary>
        /// <param name="publicDto">The current instance of the <see cref="CtcArrivalTemplateDto"/> dto object.</param>
        /// <param name="domainEntitiesProvider">The domain entities provider.</param>
        /// <returns>The ctc domain object equivalent of this instance.</returns>
        public static ICtcArrivalTemplate ToDomain(this CtcArrivalTemplateDto publicDto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            if (publicDto == null)
            {
                return null;
            }

            var ctcArrivalTemplate = domainEntitiesProvider.CreateSequoiaEntity<ICtcArrivalTemplate>();
			ctcArrivalTemplate.Id = publicDto.CtcArrivalTemplateId;
			ctcArrivalTemplate.Description = publicDto.Description;
			ctcArrivalTemplate.Name = publicDto.Name;
			ctcArrivalTemplate.ArrivalTemplate = publicDto.ArrivalTemplate.ToDomain(domainEntitiesProvider);
            
            return ctcArrivalTemplate;
        }
    }
}
