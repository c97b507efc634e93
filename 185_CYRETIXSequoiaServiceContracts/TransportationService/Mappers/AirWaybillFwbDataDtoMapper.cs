using System.Linq;
using CYRETIX.Sequoia.Common.Domain.Entities.Transportation;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Domain.Enum;
using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers;
using CYRETIX.Sequoia.Service.Contracts.TransportationService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.TransportationService.Mappers
{
    /// <summary>
    /// Interface contract for AirWaybillFwbData entity
    /// </summary> 
    /// <remarks>The Mapper is provided with domain entity and dto and should not be used for any other situations</remarks>
    public static class AirWaybillFwbDataDtoMapper
    {
        /// <summary>
        /// Injects all properties from the AirWaybillFwbDataDto to IFwbData except unimplemented ones.      
        /// </summary>
        public static IFwbData ToDomain(this AirWaybillFwbDataDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
          // The DTO's id is passed to the factory because its name differs from the entity's Id,
          // so injection alone would not carry it over.
          var domain = domainEntitiesProvider.CreateSequoiaEntity<IFwbData>(dto.AirWaybillFwbDataId);
          // InjectFrom copies only properties whose name and type match on both sides. The nested
          // sections below have a DTO type on one side and a domain interface on the other, so
          // they are skipped here and mapped explicitly afterwards.
          domain.InjectFrom(dto);

            // Items are added into the collection already on the new entity rather than replacing
            // it, so that collection must be non-null after creation or Add throws. A null DTO
            // list leaves the entity's collection as created, and an empty list adds nothing.
            if (dto.OtherParticipantInformationFwbData != null)
            {
                foreach (var value in dto.OtherParticipantInformationFwbData)
                {
                    domain.OtherParticipantInformationFwbData.Add(value.ToDomain(domainEntitiesProvider));
                }
            }

            // Every single-valued section follows the same rule. A null DTO section is skipped and
            // the entity property keeps its value from creation and injection; otherwise the
            // section is converted with the same provider, so its entity comes from the same
            // factory.
            if (dto.AlsoNotifyFwbData != null)
            {
                domain.AlsoNotifyFwbData = dto.AlsoNotifyFwbData.ToDomain(domainEntitiesProvider);
            }

            if (dto.AccountingInformationFwbData != null) 
            { 
                domain.AccountingInformationFwbData = dto.AccountingInformationFwbData.ToDomain(domainEntitiesProvider);
            }

            if (dto.SpecialServiceRequestFwbData != null)
            {
                domain.SpecialServiceRequestFwbData = dto.SpecialServiceRequestFwbData.ToDomain(domainEntitiesProvider);
            }

            if (dto.OtherServiceInformationFwbData != null)
            {
                domain.OtherServiceInformationFwbData = dto.OtherServiceInformationFwbData.ToDomain(domainEntitiesProvider);
            }

            if (dto.DestinationCurrencyCollectionChargesFwbData != null)
            {
                domain.DestinationCurrencyCollectionChargesFwbData = dto.DestinationCurrencyCollectionChargesFwbData.ToDomain(domainEntitiesProvider);
            }

            if (dto.CommissionInformationFwbData != null) 
            {
                domain.CommissionInformationFwbData = dto.CommissionInformationFwbData.ToDomain(domainEntitiesProvider);    
            }

            if (dto.SalesIncentiveInformationFwbData != null)
            {
                domain.SalesIncentiveInformationFwbData = dto.SalesIncentiveInformationFwbData.ToDomain(domainEntitiesProvider);
            }

            if (dto.NominatedHandlingPartyFwbData != null)
            {
                domain.NominatedHandlingPartyFwbData = dto.NominatedHandlingPartyFwbData.ToDomain(domainEntitiesProvider);
            }

            if (dto.OtherControlInformationFwbData != null)
            {
                domain.OtherControlInformationFwbData = dto.OtherControlInformationFwbData.ToDomain(domainEntitiesProvider);
            }

            if (dto.AirWaybillConsignmentDetailsFwbData != null)
            {
                domain.AirWaybillConsignmentDetailsFwbData = dto.AirWaybillConsignmentDetailsFwbData.ToDomain(domainEntitiesProvider);
            }

            if (dto.AgentDetailsFwbData != null)
            {
                domain.AgentDetailsFwbData = dto.AgentDetailsFwbData.ToDomain(domainEntitiesProvider);
            }

            if (dto.AgentReferenceFwbData != null)
            {
                domain.AgentReferenceFwbData = dto.AgentReferenceFwbData.ToDomain(domainEntitiesProvider);
            }

            if (dto.CustomsOriginFwbData != null)
            {
                domain.CustomsOriginFwbData = dto.CustomsOriginFwbData.ToDomain(domainEntitiesProvider);
            }

            if (dto.OtherChargesFwbData != null)
            {
                domain.OtherChargesFwbData = dto.OtherChargesFwbData.ToDomain(domainEntitiesProvider);
            }

             // The DTO property is named SenderReferenceData but the entity's is
             // SenderReferenceFwbData, so renaming either side means changing this line and its
             // counterpart in ToDto.
             if (dto.SenderReferenceData != null)
            {
                domain.SenderReferenceFwbData = dto.SenderReferenceData.ToDomain(domainEntitiesProvider);
            }

             if (dto.RateDetailFwbData != null)
            {
                domain.RateDetailFwbData = dto.RateDetailFwbData.ToDomain(domainEntitiesProvider);
            }

            return domain;
        }

        /// <summary>
        /// Injects all properties from the IFwbData to AirWaybillFwbDataDto except unimplemented ones.      
        /// </summary>
        public static AirWaybillFwbDataDto ToDto(this IFwbData domain)
        {
            var dto = new AirWaybillFwbDataDto();
            dto.InjectFrom(domain);
            // The Id is set after injection because the DTO's AirWaybillFwbDataId has a different
            // name and is not matched by InjectFrom.
            dto.AirWaybillFwbDataId = domain.Id;

            // Converted items are added to the DTO's own collection, which must therefore exist
            // once the DTO is constructed. A null or empty source list leaves the DTO collection
            // untouched.
            if ((domain.OtherParticipantInformationFwbData != null) && (domain.OtherParticipantInformationFwbData.Any()))
            {
                foreach (var value in domain.OtherParticipantInformationFwbData)
                {
                    dto.OtherParticipantInformationFwbData.Add(value.ToDto());
                }
            }

             if (domain.AlsoNotifyFwbData != null)
            {
                dto.AlsoNotifyFwbData = domain.AlsoNotifyFwbData.ToDto();
            }

            if (domain.AccountingInformationFwbData != null)
            {
                dto.AccountingInformationFwbData = domain.AccountingInformationFwbData.ToDto();
            }

            if (domain.SpecialServiceRequestFwbData != null)
            {
                dto.SpecialServiceRequestFwbData = domain.SpecialServiceRequestFwbData.ToDto();
            }

            if (domain.OtherServiceInformationFwbData != null)
            {
                dto.OtherServiceInformationFwbData = domain.OtherServiceInformationFwbData.ToDto();
            }

             if (domain.DestinationCurrencyCollectionChargesFwbData != null)
            {
                dto.DestinationCurrencyCollectionChargesFwbData = domain.DestinationCurrencyCollectionChargesFwbData.ToDto();
            }

            if (domain.CommissionInformationFwbData != null)
            {
                dto.CommissionInformationFwbData = domain.CommissionInformationFwbData.ToDto();
            }

            if (domain.SalesIncentiveInformationFwbData != null)
            {
                dto.SalesIncentiveInformationFwbData = domain.SalesIncentiveInformationFwbData.ToDto();
            }

            if (domain.NominatedHandlingPartyFwbData != null)
            {
                dto.NominatedHandlingPartyFwbData = domain.NominatedHandlingPartyFwbData.ToDto();
            }

            if (domain.OtherControlInformationFwbData != null)
            {
                dto.OtherControlInformationFwbData = domain.OtherControlInformationFwbData.ToDto();
            }

            if (domain.AirWaybillConsignmentDetailsFwbData != null)
            {
                dto.AirWaybillConsignmentDetailsFwbData = domain.AirWaybillConsignmentDetailsFwbData.ToDto();
            }

            if (domain.AgentDetailsFwbData != null)
            {
                dto.AgentDetailsFwbData = domain.AgentDetailsFwbData.ToDto();
            }

             if (domain.AgentReferenceFwbData != null)
            {
                dto.AgentReferenceFwbData = domain.AgentReferenceFwbData.ToDto();
            }

             if (domain.CustomsOriginFwbData != null)
            {
                dto.CustomsOriginFwbData = domain.CustomsOriginFwbData.ToDto();
            }

             if (domain.OtherChargesFwbData != null)
            {
                dto.OtherChargesFwbData = domain.OtherChargesFwbData.ToDto();
            }

             if (domain.SenderReferenceFwbData != null)
            {
                dto.SenderReferenceData = domain.SenderReferenceFwbData.ToDto();
            }

             if (domain.RateDetailFwbData != null)
            {
                dto.RateDetailFwbData = domain.RateDetailFwbData.ToDto();
            }

            return dto;
        }
    }
}
