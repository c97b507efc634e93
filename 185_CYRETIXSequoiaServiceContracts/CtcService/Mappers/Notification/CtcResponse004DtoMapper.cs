namespace CYRETIX.Sequoia.Service.Contracts.CtcService.Mappers.Notification
{
    using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Notification;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using CYRETIX.Sequoia.Service.Contracts.CtcService.Dto.Notification;
    using CYRETIX.Sequoia.Service.Contracts.CtcService.Mappers.Declaration;

    /// <summary>
    /// The CTC Response 004 dto mapper.
    /// </summary>
    public static class CtcResponse004DtoMapper
    {
        /// <summary>
        /// To dto method.
        /// </summary>
        /// <param name="domainObject">
        /// The domain object.
        /// </param>
        /// <returns>
        /// A mapped object <see cref="CtcResponse004Dto"/>
        /// </returns>
        public static CtcResponse004Dto ToDto(this ICtcResponse004 domainObject)
        {
            // A null domain object yields a null DTO rather than an exception, so an absent
            // response maps to an absent DTO.
            if (domainObject == null)
            {
                return null;
            }

            // Six members are plain assignments. Only the holder address goes through a nested
            // ToDto, and no null check guards that call, so what a null address becomes rests on
            // that ToDto.
            return new CtcResponse004Dto
                       {
                           LocalReferenceNumber = domainObject.LocalReferenceNumber,
                           MovementReferenceNumber = domainObject.MovementReferenceNumber,
                           AmendmentSubmittedUtc = domainObject.AmendmentSubmittedUtc,
                           AmendmentAcceptedUtc = domainObject.AmendmentAcceptedUtc,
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
        /// The mapped object <see cref="ICtcResponse004"/>.
        /// </returns>
        public static ICtcResponse004 ToDomain(this CtcResponse004Dto publicDto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // The null check runs before the provider is used, so a null DTO returns null even
            // when no provider is supplied.
            if (publicDto == null)
            {
                return null;
            }
            // Every field below is set on this provider-made instance. A member added to the DTO
            // has to be copied here and in ToDto for a round trip to keep it.
            var domainObject = domainEntitiesProvider.CreateSequoiaEntity<ICtcResponse004>();
            domainObject.LocalReferenceNumber = publicDto.LocalReferenceNumber;
            domainObject.MovementReferenceNumber = publicDto.MovementReferenceNumber;
            domainObject.AmendmentSubmittedUtc = publicDto.AmendmentSubmittedUtc;
            domainObject.AmendmentAcceptedUtc = publicDto.AmendmentAcceptedUtc;
            domainObject.DepartureCustomsOffice = publicDto.DepartureCustomsOffice;
            domainObject.TirHolderIdentificationNumber = publicDto.TirHolderIdentificationNumber;
            domainObject.HolderOfTheTransitProcedureAddress =
               publicDto.HolderOfTheTransitProcedureAddress.ToDomain(domainEntitiesProvider);

            return domainObject;
        }
    }
}
