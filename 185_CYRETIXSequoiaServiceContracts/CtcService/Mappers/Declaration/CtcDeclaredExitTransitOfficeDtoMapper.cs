namespace CYRETIX.Sequoia.Service.Contracts.CtcService.Mappers.Declaration
{
    using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using CYRETIX.Sequoia.Service.Contracts.CtcService.Dto.Declaration;

    /// <summary>
    /// Provides methods to map a <see cref="CtcDeclaredExitTransitOfficeDto"/> data contract to a <see cref="ICtcDeclaredExitTransitOffice"/> 
    /// domain entity, and vice versa.
    /// </summary>
    public static class CtcDeclaredExitTransitOfficeDtoMapper
    {
        /// <summary>
        /// Converts a <see cref="ICtcDeclaredExitTransitOffice"/> domain entity to a <see cref="CtcDeclaredExitTransitOfficeDto"/> data contract.
        /// </summary>
        /// <param name="domainObject">The <see cref="ICtcDeclaredExitTransitOffice"/> domain entity.</param>
        /// <returns>The <see cref="CtcDeclaredExitTransitOfficeDto"/> data contract.</returns>
        public static CtcDeclaredExitTransitOfficeDto ToDto(this ICtcDeclaredExitTransitOffice domainObject)
        {
            if (domainObject == null)
            {
                return null;
            }

            var dto = new CtcDeclaredExitTransitOfficeDto();

            dto.SequenceNumber = domainObject.SequenceNumber;
            dto.ReferenceNumber = domainObject.ReferenceNumber;

            return dto;
        }

        /// <summary>
        /// Converts a <see cref="CtcDeclaredExitTransitOfficeDto"/> data contract to a <see cref="ICtcDeclaredExitTransitOffice"/> domain entity.
        /// </summary>
        /// <param name="publicDto">The <see cref="CtcDeclaredExitTransitOfficeDto"/> data contract.</param>
        /// <param name="domainEntitiesProvider">The <see cref="IDomainEntitiesProvider"/> instance which creates the domain
        /// entity.</param>
        /// <returns>The <see cref="ICtcDeclaredExitTransitOffice"/> domain entity.</returns>
        public static ICtcDeclaredExitTransitOffice ToDomain(this CtcDeclaredExitTransitOfficeDto publicDto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            if (publicDto == null)
            {
                return null;
            }

            var domainDeclaredExitTransitOffice = domainEntitiesProvider.CreateSequoiaEntity<ICtcDeclaredExitTransitOffice>();

            domainDeclaredExitTransitOffice.SequenceNumber = publicDto.SequenceNumber;
            domainDeclaredExitTransitOffice.ReferenceNumber = publicDto.ReferenceNumber;

            return domainDeclaredExitTransitOffice;
        }
    }
}
