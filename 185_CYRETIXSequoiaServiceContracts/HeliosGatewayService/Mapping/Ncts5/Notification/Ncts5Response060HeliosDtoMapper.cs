using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Notification;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ncts5.Notification;
using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.Ncts5.Declaration;

namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.Ncts5.Notification
{
    /// <summary>
    /// Provides mapping between the domain entities and the HeliosContract.
    /// </summary>
    public static class Ncts5Response060HeliosDtoMapper
    {
        #region Methods
        /// <summary>
        /// Provides the conversion from the object in the domain space to the HeliosContract.
        /// </summary>
        /// <param name="domainObject">The entity in the domain space.</param>
        /// <returns>The converted entity.</returns>
        public static Ncts5Response060HeliosDto ToHeliosContract(this ICtcResponse060 domainObject)
        {
            // Null in gives null out, so a missing response maps to a missing DTO instead of
            // throwing.
            if (domainObject == null)
            {
                return null;
            }

            // Eight properties are plain copies and four are nested conversions. Because those
            // four are extension calls that can run on a null receiver, the overloads decide
            // whether a missing contact or document set stays null.
            return new Ncts5Response060HeliosDto
            {
                MovementReferenceNumber = domainObject.MovementReferenceNumber,
                LocalReferenceNumber = domainObject.LocalReferenceNumber,
                NotificationType = domainObject.NotificationType,
                ControlNotificationUtc = domainObject.ControlNotificationUtc,
                DepartureCustomsOffice = domainObject.DepartureCustomsOffice,
                TirHolderIdentificationNumber = domainObject.TirHolderIdentificationNumber,
                HolderOfTheTransitProcedureAddress = domainObject.HolderOfTheTransitProcedureAddress.ToHeliosContract(),
                RepresentativeIdentificationNumber = domainObject.RepresentativeIdentificationNumber,
                RepresentativeStatus = domainObject.RepresentativeStatus,
                RepresentativeContact = domainObject.RepresentativeContact.ToHeliosContract(),
                TypeOfControls = domainObject.TypeOfControls.ToHeliosContract(),
                Documents = domainObject.Documents.ToHeliosContract()
            };
        }

        /// <summary>
        /// Provides the conversion from the HeliosContract to the object in the domain space.
        /// </summary>
        /// <param name="publicDto">The HeliosContract contract object.</param>
        /// <param name="domainEntitiesProvider">The domain entities provider.</param>
        /// <returns>The converted entity.</returns>
        public static ICtcResponse060 ToDomain(this Ncts5Response060HeliosDto publicDto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // Returning before the provider is touched means a null DTO never creates an entity.
            if (publicDto == null)
            {
                return null;
            }

            // ICtcResponse060 is an interface, so the provider supplies the concrete instance that
            // the assignments below fill in.
            var domain = domainEntitiesProvider.CreateSequoiaEntity<ICtcResponse060>();

            domain.MovementReferenceNumber = publicDto.MovementReferenceNumber;
            domain.LocalReferenceNumber = publicDto.LocalReferenceNumber;
            domain.NotificationType = publicDto.NotificationType;
            domain.ControlNotificationUtc = publicDto.ControlNotificationUtc;
            domain.DepartureCustomsOffice = publicDto.DepartureCustomsOffice;
            domain.TirHolderIdentificationNumber = publicDto.TirHolderIdentificationNumber;
            domain.HolderOfTheTransitProcedureAddress = publicDto.HolderOfTheTransitProcedureAddress.ToDomain(domainEntitiesProvider);
            domain.RepresentativeIdentificationNumber = publicDto.RepresentativeIdentificationNumber;
            domain.RepresentativeStatus = publicDto.RepresentativeStatus;
            // The same provider is passed to the contact, control types and documents, just as it
            // is to the address above, so every nested entity is created through it.
            domain.RepresentativeContact = publicDto.RepresentativeContact.ToDomain(domainEntitiesProvider);
            domain.TypeOfControls = publicDto.TypeOfControls.ToDomain(domainEntitiesProvider);
            domain.Documents = publicDto.Documents.ToDomain(domainEntitiesProvider);

            return domain;
        }
        #endregion
    }
}
