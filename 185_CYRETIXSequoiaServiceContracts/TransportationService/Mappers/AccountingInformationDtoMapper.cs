namespace CYRETIX.Sequoia.Service.Contracts.TransportationService.Mappers
{
    using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using CYRETIX.Sequoia.Service.Contracts.TransportationService.Dto;
    using Omu.ValueInjecter;
    
    /// <summary>
    /// A mapper that translates a AccountingInformationDto to a AccountingInformation and vice versa.
    /// </summary>
    public static class AccountingInformationDtoMapper
    {   
        #region Methods
        /// <summary>
        /// Maps a AccountingInformationDto to a AccountingInformation.
        /// </summary>
        public static IAccountingInformation ToDomain(this AccountingInformationDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // The provider creates the entity, so its Id comes from AccountingInformationId.
            var ret = domainEntitiesProvider.CreateSequoiaEntity<IAccountingInformation>(dto.AccountingInformationId);

            ret.InjectFrom(dto);

            // A null nested value is skipped, and the target's property is left as it is.
            if (dto.FwbDataApplicable != null)
            {
                ret.FwbDataApplicable = dto.FwbDataApplicable.ToDomain(domainEntitiesProvider);
            }

            return ret;
        }

        /// <summary>
        /// Maps a AccountingInformation to a AccountingInformationDto.
        /// </summary>
        public static AccountingInformationDto ToDto(this IAccountingInformation domain)
        {
            var ret = new AccountingInformationDto();

            ret.InjectFrom(domain);
            // Name-based injection cannot match Id to AccountingInformationId, so it is set by
            // hand.
            ret.AccountingInformationId = domain.Id;

            if (domain.FwbDataApplicable != null)
            {
                ret.FwbDataApplicable = domain.FwbDataApplicable.ToDto();
            }

            return ret;
        }
        #endregion
    }
}
