using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;
using CYRETIX.Sequoia.Common.Domain.Entities.Transportation;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.Events.Mappers;
using CYRETIX.Sequoia.Service.Contracts.TransportationService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.TransportationService.Mappers
{
    /// <summary>
    /// Represents Mappers of Air Waybill identifier Interface Contract.
    /// </summary>
    public static class AirWaybillIdentifierMapper
    {
        
        /// <summary>
        /// Converts Air Waybill Identifier Dto object to its domain object.
        /// </summary>
        /// <param name="dto">Entity identifier as represented in Dto.</param>
        /// <param name="domainEntitiesProvider">Entity factory to be used to create domain entities.</param>
        /// <returns>mapped Air Waybill Identifier domain object</returns>
        public static IAirWaybillIdentifier ToDomain(this AirWaybillIdentifierDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var domain = domainEntitiesProvider.CreateSequoiaEntity<IAirWaybillIdentifier>();
            domain.InjectFrom(dto);
            if (dto.Parent != null)
            {
                domain.Parent = (ISequoiaEntity)dto.Parent.ToDomain(domainEntitiesProvider);
            }
           
            return domain;
        }



        /// <summary>
        /// converts Air Waybill Identifier Domain object to its Dto object.
        /// </summary>
        /// <param name="domainObject">The domain object to be converted to dto.</param>
        /// <returns>The Dto Air Waybill Identifier object</returns>
        public static AirWaybillIdentifierDto ToDto(this IAirWaybillIdentifier domainObject)
        {
            var identifierDto = new AirWaybillIdentifierDto();            
            identifierDto.InjectFrom(domainObject);
            var parentObject = domainObject.Parent as IEntityIdentifier;
            if (parentObject != null)
            {
                identifierDto.Parent = parentObject.ToDto();
            }
            return identifierDto;
        }
    }
}
