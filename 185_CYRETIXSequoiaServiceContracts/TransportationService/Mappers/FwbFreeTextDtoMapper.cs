using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.TransportationService.Dto;
using Omu.ValueInjecter;

// ReSharper disable once CheckNamespace
namespace CYRETIX.Sequoia.Service.Contracts.TransportationService.Mappers
{
    /// <summary>
    /// Static extension methods used to map FWB Free Text DTOs.
    /// </summary>
    public static class FwbFreeTextDtoMapper
    {
        /// <summary>
        /// Maps the specified dto.
        /// </summary>
        /// <param name="dto">The dto.</param>
        /// <param name="domainEntitiesProvider">The domain entities provider.</param>
        public static IFwbFreeText ToDomain(this FwbFreeTextDto dto,
                                        IDomainEntitiesProvider domainEntitiesProvider)
        {
            var entity = domainEntitiesProvider.CreateSequoiaEntity<IFwbFreeText>(dto.FwbFreeTextId);

            entity.InjectFrom(dto);
            return entity;
        }
        
        /// <summary>
        /// To the DTO.
        /// </summary>
        /// <param name="domain">The domain.</param>
        public static FwbFreeTextDto ToDto(this IFwbFreeText domain)
        {
            var dto = new FwbFreeTextDto();
            dto.InjectFrom(domain);

            // Set primary key since value injector cannot find alternative '.Id' properties 
            dto.FwbFreeTextId = domain.Id;

            return dto;
        }
    }
}
