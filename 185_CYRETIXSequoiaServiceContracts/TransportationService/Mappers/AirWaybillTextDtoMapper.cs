using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.TransportationService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.TransportationService.Mappers
{
    /// <summary>
    /// A mapper that translates a AirWaybillTextDto to a AirWaybillText and vice versa.
    /// </summary>
    public static class AirWaybillTextDtoMapper
    {
        #region Methods
        /// <summary>
        /// Maps a AirWaybillTextDto to a AirWaybillText.
        /// </summary>
        public static IAirWaybillText ToDomain(this AirWaybillTextDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var ret = domainEntitiesProvider.CreateSequoiaEntity<IAirWaybillText>(dto.AirWaybillTextId);

            ret.InjectFrom(dto);
            
            return ret;
        }

        /// <summary>
        /// Maps a AirWaybillText to a AirWaybillTextDto.
        /// </summary>
        public static AirWaybillTextDto ToDto(this IAirWaybillText domain)
        {
            var ret = new AirWaybillTextDto();

            ret.InjectFrom(domain);
            ret.AirWaybillTextId = domain.Id;

            return ret;
        }
        #endregion
    }
}
