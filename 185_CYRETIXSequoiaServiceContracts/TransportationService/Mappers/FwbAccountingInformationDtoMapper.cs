using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.TransportationService.Dto;
using Omu.ValueInjecter;

// ReSharper disable once CheckNamespace
namespace CYRETIX.Sequoia.Service.Contracts.TransportationService.Mappers
{
    /// <summary>
    /// Static extension methods used to map FWB accounting information DTOs.
    /// </summary>
    public static class FwbAccountingInformationDtoMapper
    {
        /// <summary>
        /// Maps the specified dto.
        /// </summary>
        /// <param name="dto">The dto.</param>
        /// <param name="domainEntitiesProvider">The domain entities provider.</param>
        public static IFwbAccountingInformation ToDomain(this FwbAccountingInformationDto dto,
                                        IDomainEntitiesProvider domainEntitiesProvider)
        {
            var entity = domainEntitiesProvider.CreateSequoiaEntity<IFwbAccountingInformation>(dto.AirWaybillAccountingInformationId);

            entity.InjectFrom(dto);

            return entity;
        }
        
        /// <summary>
        /// To the DTO.
        /// </summary>
        /// <param name="domain">The domain.</param>
        public static FwbAccountingInformationDto ToDto(this IFwbAccountingInformation domain)
        {
            var dto = new FwbAccountingInformationDto();
            dto.InjectFrom(domain);

            // Set primary key since value injector cannot find alternative '.Id' properties 
            dto.AirWaybillAccountingInformationId = domain.Id;


            return dto;
        }
    }
}
