using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Notification;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ncts5.Notification;
using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.Ncts5.Declaration;

namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.Ncts5.Notification
{
    public static class Ncts5Response004HeliosDtoMapper
    {
        public static Ncts5Response004HeliosDto ToHeliosContract(this ICtcResponse004 domainObject)
        {
            // A null domain object yields a null DTO rather than an exception, so callers mapping
            // an optional response need no guard of their own.
            if (domainObject == null)
            {
                return null;
            }
            
            return new Ncts5Response004HeliosDto
            {
                LocalReferenceNumber = domainObject.LocalReferenceNumber,
                MovementReferenceNumber = domainObject.MovementReferenceNumber,
                AmendmentSubmittedUtc = domainObject.AmendmentSubmittedUtc,
                AmendmentAcceptedUtc = domainObject.AmendmentAcceptedUtc,
                DepartureCustomsOffice = domainObject.DepartureCustomsOffice,
                TirHolderIdentificationNumber = domainObject.TirHolderIdentificationNumber,
                HolderOfTheTransitProcedureAddress = domainObject.HolderOfTheTransitProcedureAddress.ToHeliosContract(),
            };
        }
        
        public static ICtcResponse004 ToDomain(this Ncts5Response004HeliosDto publicDto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // The null check runs before the provider is used, so a null DTO returns null even
            // when the provider itself is null.
            if (publicDto == null)
            {
                return null;
            }

            var ctcResponse004 = domainEntitiesProvider.CreateSequoiaEntity<ICtcResponse004>();
            ctcResponse004.LocalReferenceNumber = publicDto.LocalReferenceNumber;
            ctcResponse004.MovementReferenceNumber = publicDto.MovementReferenceNumber;
            ctcResponse004.AmendmentSubmittedUtc = publicDto.AmendmentSubmittedUtc;
            ctcResponse004.AmendmentAcceptedUtc = publicDto.AmendmentAcceptedUtc;
            ctcResponse004.DepartureCustomsOffice = publicDto.DepartureCustomsOffice;
            ctcResponse004.TirHolderIdentificationNumber = publicDto.TirHolderIdentificationNumber;
            ctcResponse004.HolderOfTheTransitProcedureAddress = publicDto.HolderOfTheTransitProcedureAddress.ToDomain(domainEntitiesProvider);

            return ctcResponse004;
        }
    }
}
