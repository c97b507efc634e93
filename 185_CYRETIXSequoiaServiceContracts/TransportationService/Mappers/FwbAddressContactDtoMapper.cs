namespace CYRETIX.Sequoia.Service.Contracts.TransportationService.Mappers
{
    using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using CYRETIX.Sequoia.Service.Contracts.TransportationService.Dto;
    using Omu.ValueInjecter;

    /// <summary>
    /// A mapper that translates a FwbAddressContactDto to a FwbAddressContact and vice versa.
    /// </summary>
    public static class FwbAddressContactDtoMapper
    {
        #region Methods
        /// <summary>
        /// Maps a FwbAddressContactDto to a FwbAddressContact.
        /// </summary>
        public static IFwbAddressContact ToDomain(this FwbAddressContactDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var ret = domainEntitiesProvider.CreateSequoiaEntity<IFwbAddressContact>(dto.FwbAddressContactId);

            ret.InjectFrom(dto);
            
            return ret;
        }

        /// <summary>
        /// Maps a FwbAddressContact to a FwbAddressContactDto.
        /// </summary>
        public static FwbAddressContactDto ToDto(this IFwbAddressContact domain)
        {
            var ret = new FwbAddressContactDto();

            ret.InjectFrom(domain);
            ret.FwbAddressContactId = domain.Id;

            return ret;
        }
        #endregion
    }
}
