namespace CYRETIX.Sequoia.Service.Contracts.CtcService.Mappers.Declaration
{
    using CYRETIX.Sequoia.Common.Domain.Entities.Ctc;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using CYRETIX.Sequoia.Service.Contracts.CtcService.Dto;

    /// <summary>
    /// Provides methods to map a <see cref="CtcContactPersonDto"/> data contract to a <see cref="ICtcContactPerson"/> 
    /// domain entity, and vice versa.
    /// </summary>
    public static class CtcContactPersonDtoMapper
    {
        /// <summary>
        /// Converts a <see cref="ICtcContactPerson"/> domain entity to a <see cref="CtcContactPersonDto"/> data contract.
        /// </summary>
        /// <param name="domainObject">The <see cref="ICtcContactPerson"/> domain entity.</param>
        /// <returns>The <see cref="CtcContactPersonDto"/> data contract.</returns>
        public static CtcContactPersonDto ToDto(this ICtcContactPerson domainObject)
        {
            if (domainObject == null)
            {
                return null;
            }

            var dto = new CtcContactPersonDto();

            dto.ContactName = domainObject.ContactName;
            dto.ContactPhoneNumber = domainObject.ContactPhoneNumber;
            dto.ContactEmail = domainObject.ContactEmail;

            return dto;
        }

        /// <summary>
        /// Converts a <see cref="CtcContactPersonDto"/> data contract to a <see cref="ICtcContactPerson"/> domain entity.
        /// </summary>
        /// <param name="publicDto">The <see cref="CtcContactPersonDto"/> data contract.</param>
        /// <param name="domainEntitiesProvider">The <see cref="IDomainEntitiesProvider"/> instance which creates the domain
        /// entity.</param>
        /// <returns>The <see cref="ICtcContactPerson"/> domain entity.</returns>
        public static ICtcContactPerson ToDomain(this CtcContactPersonDto publicDto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            if (publicDto == null)
            {
                return null;
            }

            var domainContactPerson = domainEntitiesProvider.CreateSequoiaEntity<ICtcContactPerson>();

            domainContactPerson.ContactName = publicDto.ContactName;
            domainContactPerson.ContactPhoneNumber = publicDto.ContactPhoneNumber;
            domainContactPerson.ContactEmail = publicDto.ContactEmail;

            return domainContactPerson;
        }
    }
}
