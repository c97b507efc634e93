using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Notification;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ncts5.Notification;

namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.Ncts5.Notification
{
    /// <summary>
    /// Helper mapper class that maps an <see cref="ICtcFunctionalError" />
    /// to an <see cref="Ncts5FunctionalErrorHeliosDto" /> and back
    /// </summary>
    public static class Ncts5FunctionalErrorHeliosDtoMapper
    {
        public static Ncts5FunctionalErrorHeliosDto ToHeliosContract(this ICtcFunctionalError domainObject)
        {
            if (domainObject == null)
            {
                return null;
            }

            return new Ncts5FunctionalErrorHeliosDto
                       {
                           SequenceNumber = domainObject.SequenceNumber,
                           ErrorPointer = domainObject.ErrorPointer,
                           ErrorCode = domainObject.ErrorCode,
                           ErrorReason = domainObject.ErrorReason,
                           OriginalValue = domainObject.OriginalValue,
                           ErrorDescription = domainObject.ErrorDescription
                       };
        }

        public static ICtcFunctionalError ToDomain(this Ncts5FunctionalErrorHeliosDto publicDto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            if (publicDto == null)
            {
                return null;
            }

            // The entity is obtained from the provider rather than constructed here, because this
            // code knows only the interface type. The provider's result is then filled field by
            // field.
            var ctcFunctionalError = domainEntitiesProvider.CreateSequoiaEntity<ICtcFunctionalError>();
            ctcFunctionalError.SequenceNumber = publicDto.SequenceNumber;
            ctcFunctionalError.ErrorPointer = publicDto.ErrorPointer;
            ctcFunctionalError.ErrorCode = publicDto.ErrorCode;
            ctcFunctionalError.ErrorReason = publicDto.ErrorReason;
            ctcFunctionalError.OriginalValue = publicDto.OriginalValue;
            ctcFunctionalError.ErrorDescription = publicDto.ErrorDescription;
            return ctcFunctionalError;
        }
    }
}
