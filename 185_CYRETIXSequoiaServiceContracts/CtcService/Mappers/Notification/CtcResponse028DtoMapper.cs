namespace CYRETIX.Sequoia.Service.Contracts.CtcService.Mappers.Notification
{
    using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Notification;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using CYRETIX.Sequoia.Service.Contracts.CtcService.Dto.Notification;
    using CYRETIX.Sequoia.Service.Contracts.CtcService.Mappers.Declaration;

    /// <summary>
    /// The CTC Response 028 dto mapper.
    /// </summary>
    public static class CtcResponse028DtoMapper
    {
        /// <summary>
        /// To dto method.
        /// </summary>
        /// <param name="domainObject">
        /// The domain object.
        /// </param>
        /// <returns>
        /// A mapped object <see cref="CtcResponse028Dto"/>
        /// </returns>
        public static CtcResponse028Dto ToDto(this ICtcResponse028 domainObject)
        {
            // Null input returns null, so an absent response never reaches the nested address
            // mapper.
            if (domainObject == null)
            {
                return null;
            }

            // The member set matches the 004 response, except that a single acceptance date
            // replaces the two amendment timestamps.
            return new CtcResponse028Dto
                       {
                           LocalReferenceNumber = domainObject.LocalReferenceNumber,
                           MovementReferenceNumber = domainObject.MovementReferenceNumber,
                           AcceptanceDate = domainObject.AcceptanceDate,
                           DepartureCustomsOffice = domainObject.DepartureCustomsOffice,
                           TirHolderIdentificationNumber = domainObject.TirHolderIdentificationNumber,
                           HolderOfTheTransitProcedureAddress =
                               domainObject.HolderOfTheTransitProcedureAddress.ToDto()
                       };
        }

        /// <summary>
        /// To domain method.
        /// </summary>
        /// <param name="publicDto">
        /// The public dto.
        /// </param>
        /// <param name="domainEntitiesProvider">
        /// The domain entities provider.
        /// </param>
        /// <returns>
        /// The mapped object <see cref="ICtcResponse028"/>.
        /// </returns>
        public static ICtcResponse028 ToDomain(this CtcResponse028Dto publicDto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // This check runs before the provider is used, so a null DTO maps to null with any
            // provider.
            if (publicDto == null)
            {
                return null;
            }

            // The five plain members below and the address are all set on this provider-made
            // instance.
            var domainObject = domainEntitiesProvider.CreateSequoiaEntity<ICtcResponse028>();
            domainObject.LocalReferenceNumber = publicDto.LocalReferenceNumber;
            domainObject.MovementReferenceNumber = publicDto.MovementReferenceNumber;
            domainObject.AcceptanceDate = publicDto.AcceptanceDate;
            domainObject.DepartureCustomsOffice = publicDto.DepartureCustomsOffice;
            domainObject.TirHolderIdentificationNumber = publicDto.TirHolderIdentificationNumber;
            // No null check guards this call, so what a null address in the DTO becomes rests on
            // the nested mapper.
            domainObject.HolderOfTheTransitProcedureAddress =
               publicDto.HolderOfTheTransitProcedureAddress.ToDomain(domainEntitiesProvider);
            return domainObject;
        }
    }
}
