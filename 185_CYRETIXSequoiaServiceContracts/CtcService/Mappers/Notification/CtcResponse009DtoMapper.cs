namespace CYRETIX.Sequoia.Service.Contracts.CtcService.Mappers.Notification
{
    using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Notification;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using CYRETIX.Sequoia.Service.Contracts.CtcService.Dto.Notification;
    using CYRETIX.Sequoia.Service.Contracts.CtcService.Mappers.Declaration;

    /// <summary>
    /// The CTC Response 009 dto mapper.
    /// </summary>
    public static class CtcResponse009DtoMapper
    {
        /// <summary>
        /// To dto method.
        /// </summary>
        /// <param name="domainObject">
        /// The domain object.
        /// </param>
        /// <returns>
        /// A mapped object <see cref="CtcResponse009Dto"/>
        /// </returns>
        public static CtcResponse009Dto ToDto(this ICtcResponse009 domainObject)
        {
            // Null in gives null out, so callers need no null check before mapping an optional
            // response.
            if (domainObject == null)
            {
                return null;
            }

            // The invalidation timestamps, decision, customs-initiated value and reason are
            // assigned directly alongside the reference numbers, office and holder number. Only
            // the address is converted.
            return new CtcResponse009Dto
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
        /// The mapped object <see cref="ICtcResponse009"/>.
        /// </returns>
        public static ICtcResponse009 ToDomain(this CtcResponse009Dto publicDto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // Returning before the provider is touched lets a null DTO map to null whatever
            // provider is given.
            if (publicDto == null)
            {
                return null;
            }

            var domainObject = domainEntitiesProvider.CreateSequoiaEntity<ICtcResponse009>();
            domainObject.LocalReferenceNumber = publicDto.LocalReferenceNumber;
            domainObject.MovementReferenceNumber = publicDto.MovementReferenceNumber;
            // These five invalidation members match ToDto one for one. A member added to either
            // side must be added to both to survive a round trip.
            domainObject.InvalidationRequestUtc = publicDto.InvalidationRequestUtc;
            domainObject.InvalidationDecisionUtc = publicDto.InvalidationDecisionUtc;
            domainObject.InvalidationDecision = publicDto.InvalidationDecision;
            domainObject.InitiatedByCustoms = publicDto.InitiatedByCustoms;
            domainObject.Reason = publicDto.Reason;
            domainObject.DepartureCustomsOffice = publicDto.DepartureCustomsOffice;
            domainObject.TirHolderIdentificationNumber = publicDto.TirHolderIdentificationNumber;
            // The address mapper receives the same provider as its second argument.
            domainObject.HolderOfTheTransitProcedureAddress =
               publicDto.HolderOfTheTransitProcedureAddress.ToDomain(domainEntitiesProvider);
            return domainObject;
        }
    }
}
