using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Notification;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ncts5.Notification;
using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.Ncts5.Declaration;

namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.Ncts5.Notification
{
    public static class Ncts5Response009HeliosDtoMapper
    {
        public static Ncts5Response009HeliosDto ToHeliosContract(this ICtcResponse009 domainObject)
        {
            if (domainObject == null)
            {
                return null;
            }
            
            return new Ncts5Response009HeliosDto
            {
                LocalReferenceNumber = domainObject.LocalReferenceNumber,
                MovementReferenceNumber = domainObject.MovementReferenceNumber,
                InvalidationRequestUtc = domainObject.InvalidationRequestUtc,
                InvalidationDecisionUtc = domainObject.InvalidationDecisionUtc,
                InvalidationDecision = domainObject.InvalidationDecision,
                InitiatedByCustoms = domainObject.InitiatedByCustoms,
                Reason = domainObject.Reason,
                DepartureCustomsOffice = domainObject.DepartureCustomsOffice,
                TirHolderIdentificationNumber = domainObject.TirHolderIdentificationNumber,
                HolderOfTheTransitProcedureAddress = domainObject.HolderOfTheTransitProcedureAddress.ToHeliosContract(),
            };
        }
        
        public static ICtcResponse009 ToDomain(this Ncts5Response009HeliosDto publicDto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // A null DTO returns null before the provider is touched.
            if (publicDto == null)
            {
                return null;
            }

            // The entity comes from the provider rather than a constructor, since only the
            // ICtcResponse009 interface is known here. Each field is then copied one by one.
            var ctcResponse009 = domainEntitiesProvider.CreateSequoiaEntity<ICtcResponse009>();
            ctcResponse009.LocalReferenceNumber = publicDto.LocalReferenceNumber;
            ctcResponse009.MovementReferenceNumber = publicDto.MovementReferenceNumber;
            ctcResponse009.InvalidationRequestUtc = publicDto.InvalidationRequestUtc;
            ctcResponse009.InvalidationDecisionUtc = publicDto.InvalidationDecisionUtc;
            ctcResponse009.InvalidationDecision = publicDto.InvalidationDecision;
            ctcResponse009.InitiatedByCustoms = publicDto.InitiatedByCustoms;
            ctcResponse009.Reason = publicDto.Reason;
            ctcResponse009.DepartureCustomsOffice = publicDto.DepartureCustomsOffice;
            ctcResponse009.TirHolderIdentificationNumber = publicDto.TirHolderIdentificationNumber;
            ctcResponse009.HolderOfTheTransitProcedureAddress = publicDto.HolderOfTheTransitProcedureAddress.ToDomain(domainEntitiesProvider);

            return ctcResponse009;
        }
    }
}
