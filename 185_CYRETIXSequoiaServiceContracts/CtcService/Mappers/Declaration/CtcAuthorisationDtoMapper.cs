namespace CYRETIX.Sequoia.Service.Contracts.CtcService.Mappers.Declaration
{
    using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using CYRETIX.Sequoia.Service.Contracts.CtcService.Dto.Declaration;

    /// <summary>
    /// Provides methods to map a <see cref="CtcAuthorisationDto"/> data contract to a <see cref="ICtcAuthorisation"/> 
    /// domain entity, and vice versa.
    /// </summary>
    public static class CtcAuthorisationDtoMapper
    {
        /// <summary>
        /// Converts a <see cref="ICtcAuthorisation"/> domain entity to a <see cref="CtcAuthorisationDto"/> data contract.
        /// </summary>
        /// <param name="domainObject">The <see cref="ICtcAuthorisation"/> domain entity.</param>
        /// <returns>The <see cref="CtcAuthorisationDto"/> data contract.</returns>
        public static CtcAuthorisationDto ToDto(this ICtcAuthorisation domainObject)
        {
            if (domainObject == null)
            {
                return null;
            }

            var dto = new CtcAuthorisationDto();

            dto.SequenceNumber = domainObject.SequenceNumber;
            dto.AuthorisationType = domainObject.AuthorisationType;
            dto.ReferenceNumber = domainObject.ReferenceNumber;

            return dto;
        }

        /// <summary>
        /// Converts a <see cref="CtcAuthorisationDto"/> data contract to a <see cref="ICtcAuthorisation"/> domain entity.
        /// </summary>
        /// <param name="publicDto">The <see cref="CtcAuthorisationDto"/> data contract.</param>
        /// <param name="domainEntitiesProvider">The <see cref="IDomainEntitiesProvider"/> instance which creates the domain
        /// entity.</param>
        /// <returns>The <see cref="ICtcAuthorisation"/> domain entity.</returns>
        public static ICtcAuthorisation ToDomain(this CtcAuthorisationDto publicDto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            if (publicDto == null)
            {
                return null;
            }

            var domainAuthorisation = domainEntitiesProvider.CreateSequoiaEntity<ICtcAuthorisation>();

            domainAuthorisation.SequenceNumber = publicDto.SequenceNumber;
            domainAuthorisation.AuthorisationType = publicDto.AuthorisationType;
            domainAuthorisation.ReferenceNumber = publicDto.ReferenceNumber;

            return domainAuthorisation;
        }
    }
}
