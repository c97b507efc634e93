using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Notification;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ncts5.Notification;

namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.Ncts5.Notification
{
    /// <summary>
    /// Helper mapper class that maps an <see cref="ICtcResponse" />
    /// to an <see cref="Ncts5ResponseHeliosDto" /> and back
    /// </summary>
    public static class Ncts5ResponseHeliosDtoMapper
    {
        public static Ncts5ResponseHeliosDto ToHeliosContract(this ICtcResponse domainObject)
        {
            // No provider call or nested conversion happens for a null response.
            if (domainObject == null)
            {
                return null;
            }

            return new Ncts5ResponseHeliosDto
            {
                MessageName = domainObject.MessageName,
                TraderReferenceNumber = domainObject.TraderReferenceNumber,
                LocalReferenceNumber = domainObject.LocalReferenceNumber,
                MovementReferenceNumber = domainObject.MovementReferenceNumber,
                PreparationDateTimeUtc = domainObject.PreparationDateTimeUtc,
                AmendmentAcceptance = domainObject.AmendmentAcceptance.ToHeliosContract(),
                InvalidationDecision = domainObject.InvalidationDecision.ToHeliosContract(),
                Discrepancies = domainObject.Discrepancies.ToHeliosContract(),
                NotificationToAmendDeclaration = domainObject.NotificationToAmendDeclaration.ToHeliosContract(),
                GoodsReleaseNotification = domainObject.GoodsReleaseNotification.ToHeliosContract(),
                MrnAllocated = domainObject.MrnAllocated.ToHeliosContract(),
                ReleaseForTransit = domainObject.ReleaseForTransit.ToHeliosContract(),
                RecoveryNotification = domainObject.RecoveryNotification.ToHeliosContract(),
                UnloadingPermission = domainObject.UnloadingPermission.ToHeliosContract(),
                WriteOffNotification = domainObject.WriteOffNotification.ToHeliosContract(),
                NoReleaseForTransit = domainObject.NoReleaseForTransit.ToHeliosContract(),
                GuaranteeNotValid = domainObject.GuaranteeNotValid.ToHeliosContract(),
                DepartureOfficeRejection = domainObject.DepartureOfficeRejection.ToHeliosContract(),
                DestinationOfficeRejection = domainObject.DestinationOfficeRejection.ToHeliosContract(),
                ControlDecisionNotification = domainObject.ControlDecisionNotification.ToHeliosContract(),
                ForwardedIncidentNotification = domainObject.ForwardedIncidentNotification.ToHeliosContract(),
                Acknowledgement = domainObject.Acknowledgement.ToHeliosContract()
            };
        }

        /// <summary>
        /// Builds the domain response from the DTO, mirroring ToHeliosContract property for
        /// property.
        /// </summary>
        public static ICtcResponse ToDomain(this Ncts5ResponseHeliosDto publicDto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            if (publicDto == null)
            {
                return null;
            }

            // The entity comes from the provider and is filled in place. It is returned only after
            // all seventeen sections are assigned. If a nested mapper throws, nothing is returned.
            var ctcResponse = domainEntitiesProvider.CreateSequoiaEntity<ICtcResponse>();
            ctcResponse.MessageName = publicDto.MessageName;
            ctcResponse.TraderReferenceNumber = publicDto.TraderReferenceNumber;
            ctcResponse.LocalReferenceNumber = publicDto.LocalReferenceNumber;
            ctcResponse.MovementReferenceNumber = publicDto.MovementReferenceNumber;
            // The timestamp is copied without any time-zone adjustment, so the domain object gets
            // exactly the value the DTO holds.
            ctcResponse.PreparationDateTimeUtc = publicDto.PreparationDateTimeUtc;
            ctcResponse.AmendmentAcceptance = publicDto.AmendmentAcceptance.ToDomain(domainEntitiesProvider);
            ctcResponse.InvalidationDecision = publicDto.InvalidationDecision.ToDomain(domainEntitiesProvider);
            ctcResponse.Discrepancies = publicDto.Discrepancies.ToDomain(domainEntitiesProvider);
            ctcResponse.NotificationToAmendDeclaration = publicDto.NotificationToAmendDeclaration.ToDomain(domainEntitiesProvider);
            ctcResponse.GoodsReleaseNotification = publicDto.GoodsReleaseNotification.ToDomain(domainEntitiesProvider);
            ctcResponse.MrnAllocated = publicDto.MrnAllocated.ToDomain(domainEntitiesProvider);
            ctcResponse.ReleaseForTransit = publicDto.ReleaseForTransit.ToDomain(domainEntitiesProvider);
            ctcResponse.RecoveryNotification = publicDto.RecoveryNotification.ToDomain(domainEntitiesProvider);
            ctcResponse.UnloadingPermission = publicDto.UnloadingPermission.ToDomain(domainEntitiesProvider);
            ctcResponse.WriteOffNotification = publicDto.WriteOffNotification.ToDomain(domainEntitiesProvider);
            ctcResponse.NoReleaseForTransit = publicDto.NoReleaseForTransit.ToDomain(domainEntitiesProvider);
            ctcResponse.GuaranteeNotValid = publicDto.GuaranteeNotValid.ToDomain(domainEntitiesProvider);
            ctcResponse.DepartureOfficeRejection = publicDto.DepartureOfficeRejection.ToDomain(domainEntitiesProvider);
            ctcResponse.DestinationOfficeRejection = publicDto.DestinationOfficeRejection.ToDomain(domainEntitiesProvider);
            ctcResponse.ControlDecisionNotification = publicDto.ControlDecisionNotification.ToDomain(domainEntitiesProvider);
            ctcResponse.ForwardedIncidentNotification = publicDto.ForwardedIncidentNotification.ToDomain(domainEntitiesProvider);
            ctcResponse.Acknowledgement = publicDto.Acknowledgement.ToDomain(domainEntitiesProvider);
            return ctcResponse;
        }
    }
}
