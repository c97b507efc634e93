using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Notification;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ncts5.Notification;
using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.Ncts5.Declaration;

namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.Ncts5.Notification
{
    public static class Ncts5Response029HeliosDtoMapper
    {
        public static Ncts5Response029HeliosDto ToHeliosContract(this ICtcResponse029 domainObject)
        {
            // A null domain object returns null before the declaration is touched.
            if (domainObject == null)
            {
                return null;
            }
            
            return new Ncts5Response029HeliosDto
            {
                Declaration = domainObject.Declaration.ToHeliosContract(),
                AcceptanceDate = domainObject.AcceptanceDate,
                ReleaseDate = domainObject.ReleaseDate,
                ControlResultUtc = domainObject.ControlResultUtc,
                ControlResultCode = domainObject.ControlResultCode,
                ControlledBy = domainObject.ControlledBy,
                ControlResultText = domainObject.ControlResultText
            };
        }
        
        public static ICtcResponse029 ToDomain(this Ncts5Response029HeliosDto publicDto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            if (publicDto == null)
            {
                return null;
            }

            var ctcResponse029 = domainEntitiesProvider.CreateSequoiaEntity<ICtcResponse029>();
            // The declaration is mapped first and with the same provider, so its entities and the
            // response entity come from one provider.
            ctcResponse029.Declaration = publicDto.Declaration.ToDomain(domainEntitiesProvider);
            ctcResponse029.AcceptanceDate = publicDto.AcceptanceDate;
            ctcResponse029.ReleaseDate = publicDto.ReleaseDate;
            ctcResponse029.ControlResultUtc = publicDto.ControlResultUtc;
            ctcResponse029.ControlResultCode = publicDto.ControlResultCode;
            ctcResponse029.ControlledBy = publicDto.ControlledBy;
            ctcResponse029.ControlResultText = publicDto.ControlResultText;

            return ctcResponse029;
        }
    }
}
