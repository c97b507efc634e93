using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Notification;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ncts5.Notification;
using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.Ncts5.Declaration;

namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.Ncts5.Notification
{
    /// <summary>
    /// Provides mapping between the domain entities and the HeliosContract.
    /// </summary>
    public static class Ncts5Response928HeliosDtoMapper
    {
        #region Methods
        /// <summary>
        /// Provides the conversion from the object in the domain space to the HeliosContract.
        /// </summary>
        /// <param name="domainObject">The entity in the domain space.</param>
        /// <returns>The converted entity.</returns>
        public static Ncts5Response928HeliosDto ToHeliosContract(this ICtcResponse928 domainObject)
        {
            if (domainObject == null)
            {
                return null;
            }

            return new Ncts5Response928HeliosDto
            {
                LocalReferenceNumber = domainObject.LocalReferenceNumber,
                DepartureCustomsOffice = domainObject.DepartureCustomsOffice,
                TirHolderIdentificationNumber = domainObject.TirHolderIdentificationNumber,
                HolderOfTheTransitProcedureAddress = domainObject.HolderOfTheTransitProcedureAddress.ToHeliosContract()
            };
        }

        /// <summary>
        /// Provides the conversion from the HeliosContract to the object in the domain space.
        /// </summary>
        /// <param name="publicDto">The HeliosContract contract object.</param>
        /// <param name="domainEntitiesProvider">The domain entities provider.</param>
        /// <returns>The converted entity.</returns>
        public static ICtcResponse928 ToDomain(this Ncts5Response928HeliosDto publicDto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            if (publicDto == null)
            {
                return null;
            }

            var domain = domainEntitiesProvider.CreateSequoiaEntity<ICtcResponse928>();

            domain.LocalReferenceNumber = publicDto.LocalReferenceNumber;
            domain.DepartureCustomsOffice = publicDto.DepartureCustomsOffice;
            domain.TirHolderIdentificationNumber = publicDto.TirHolderIdentificationNumber;
            domain.HolderOfTheTransitProcedureAddress = publicDto.HolderOfTheTransitProcedureAddress.ToDomain(domainEntitiesProvider);

            return domain;
        }
        #endregion
    }
}
