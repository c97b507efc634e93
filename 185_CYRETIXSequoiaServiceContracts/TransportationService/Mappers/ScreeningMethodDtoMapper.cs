using CYRETIX.Sequoia.Common.Domain.Entities.Transportation;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.Events.Mappers;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers;
using CYRETIX.Sequoia.Service.Contracts.TransportationService.Dto;
using Omu.ValueInjecter;
// ReSharper disable once CheckNamespace

namespace CYRETIX.Sequoia.Service.Contracts.TransportationService.Mappers
{
    /// <summary>
    /// Static extension methods used for mapping screening method DTOs.
    /// </summary>
    public static class ScreeningMethodDtoMapper
    {
        /// <summary>
        /// Maps the specified dto.
        /// </summary>
        /// <param name="dto">The dto.</param>
        /// <param name="domainEntitiesProvider">The domain entities provider.</param>
        public static IScreeningMethod ToDomain(this ScreeningMethodDto dto,
                                                IDomainEntitiesProvider domainEntitiesProvider)
        {
            var domain = domainEntitiesProvider.CreateSequoiaEntity<IScreeningMethod>(dto.ScreeningMethodId);

            domain.InjectFrom(dto);

            if (dto.Parent != null)
            {
                domain.Parent = dto.Parent.ToDomain(domainEntitiesProvider);
            }

            if (dto.ScreeningMethodLookup != null)
            {
                domain.ScreeningMethodLookup = dto.ScreeningMethodLookup.ToDomain(domainEntitiesProvider);
            }
            return domain;
        }

        /// <summary>
        /// To the DTO.
        /// </summary>
        /// <param name="domain">The domain.</param>
        public static ScreeningMethodDto ToDto(this IScreeningMethod domain)
        {
            var dto = new ScreeningMethodDto();
            dto.InjectFrom(domain);

            // Set primary key since value injector cannot find alternative '.Id' properties 
            dto.ScreeningMethodId = domain.Id;

            if (domain.Parent is Common.Domain.Events.IEntityIdentifier)
            {
                dto.Parent = ((Common.Domain.Events.IEntityIdentifier) domain.Parent).ToDto();
            }

            if (domain.ScreeningMethodLookup != null)
            {
                dto.ScreeningMethodLookup = domain.ScreeningMethodLookup.ToDto();
            }
            return dto;
        }
    }
}
