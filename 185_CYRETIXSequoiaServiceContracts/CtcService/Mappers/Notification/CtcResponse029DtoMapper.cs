namespace CYRETIX.Sequoia.Service.Contracts.CtcService.Mappers.Notification
{
    using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Notification;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using CYRETIX.Sequoia.Service.Contracts.CtcService.Dto.Notification;
    using CYRETIX.Sequoia.Service.Contracts.CtcService.Mappers.Declaration;

    /// <summary>
    /// The CTC Response 029 dto mapper.
    /// </summary>
    public static class CtcResponse029DtoMapper
    {
        /// <summary>
        /// To dto method.
        /// </summary>
        /// <param name="domainObject">
        /// The domain object.
        /// </param>
        /// <returns>
        /// A mapped object <see cref="CtcResponse029Dto"/>
        /// </returns>
        public static CtcResponse029Dto ToDto(this ICtcResponse029 domainObject)
        {
            // A null domain object returns null, so the nested declaration mapper is never reached
            // for it.
            if (domainObject == null)
            {
                return null;
            }

            // No holder address or holder number is carried here, so the declaration is the only
            // nested member.
            return new CtcResponse029Dto
                       {
                           Declaration = domainObject.Declaration.ToDto(),
                           AcceptanceDate = domainObject.AcceptanceDate,
                           ReleaseDate = domainObject.ReleaseDate,
                           ControlResultUtc = domainObject.ControlResultUtc,
                           ControlResultCode = domainObject.ControlResultCode,
                           ControlledBy = domainObject.ControlledBy,
                           ControlResultText = domainObject.ControlResultText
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
        /// The mapped object <see cref="ICtcResponse029"/>.
        /// </returns>
        public static ICtcResponse029 ToDomain(this CtcResponse029Dto publicDto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // Null is returned before the provider is used, so a null DTO needs no provider.
            if (publicDto == null)
            {
                return null;
            }

            var domainObject = domainEntitiesProvider.CreateSequoiaEntity<ICtcResponse029>();
            // The declaration is converted with the same provider, and no null check guards this
            // call on the DTO's declaration.
            domainObject.Declaration = publicDto.Declaration.ToDomain(domainEntitiesProvider);
            domainObject.AcceptanceDate = publicDto.AcceptanceDate;
            domainObject.ReleaseDate = publicDto.ReleaseDate;
            domainObject.ControlResultUtc = publicDto.ControlResultUtc;
            domainObject.ControlResultCode = publicDto.ControlResultCode;
            domainObject.ControlledBy = publicDto.ControlledBy;
            domainObject.ControlResultText = publicDto.ControlResultText;
            return domainObject;
        }
    }
}
