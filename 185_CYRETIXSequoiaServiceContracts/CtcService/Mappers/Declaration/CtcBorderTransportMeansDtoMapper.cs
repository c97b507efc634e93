namespace CYRETIX.Sequoia.Service.Contracts.CtcService.Mappers.Declaration
{
    using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using CYRETIX.Sequoia.Service.Contracts.CtcService.Dto.Declaration;

    /// <summary>
    /// Provides methods to map a <see cref="CtcBorderTransportMeansDto"/> data contract to a <see cref="ICtcBorderTransportMeans"/> 
    /// domain entity, and vice versa.
    /// </summary>
    public static class CtcBorderTransportMeansDtoMapper
    {
        /// <summary>
        /// Converts a <see cref="ICtcBorderTransportMeans"/> domain entity to a <see cref="CtcBorderTransportMeansDto"/> data contract.
        /// </summary>
        /// <param name="domainObject">The <see cref="ICtcBorderTransportMeans"/> domain entity.</param>
        /// <returns>The <see cref="CtcBorderTransportMeansDto"/> data contract.</returns>
        public static CtcBorderTransportMeansDto ToDto(this ICtcBorderTransportMeans domainObject)
        {
            if (domainObject == null)
            {
                return null;
            }

            var dto = new CtcBorderTransportMeansDto();

            dto.SequenceNumber = domainObject.SequenceNumber;
            dto.CustomsOfficeReferenceNumber = domainObject.CustomsOfficeReferenceNumber;
            dto.IdentificationType = domainObject.IdentificationType;
            dto.IdentificationNumber = domainObject.IdentificationNumber;
            dto.Nationality = domainObject.Nationality;
            dto.ConveyanceReferenceNumber = domainObject.ConveyanceReferenceNumber;

            return dto;
        }

        /// <summary>
        /// Converts a <see cref="CtcBorderTransportMeansDto"/> data contract to a <see cref="ICtcBorderTransportMeans"/> domain entity.
        /// </summary>
        /// <param name="publicDto">The <see cref="CtcBorderTransportMeansDto"/> data contract.</param>
        /// <param name="domainEntitiesProvider">The <see cref="IDomainEntitiesProvider"/> instance which creates the domain
        /// entity.</param>
        /// <returns>The <see cref="ICtcBorderTransportMeans"/> domain entity.</returns>
        public static ICtcBorderTransportMeans ToDomain(this CtcBorderTransportMeansDto publicDto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            if (publicDto == null)
            {
                return null;
            }

            var domainBorderTransportMeans = domainEntitiesProvider.CreateSequoiaEntity<ICtcBorderTransportMeans>();

            domainBorderTransportMeans.SequenceNumber = publicDto.SequenceNumber;
            domainBorderTransportMeans.CustomsOfficeReferenceNumber = publicDto.CustomsOfficeReferenceNumber;
            domainBorderTransportMeans.IdentificationType = publicDto.IdentificationType;
            domainBorderTransportMeans.IdentificationNumber = publicDto.IdentificationNumber;
            domainBorderTransportMeans.Nationality = publicDto.Nationality;
            domainBorderTransportMeans.ConveyanceReferenceNumber = publicDto.ConveyanceReferenceNumber;

            return domainBorderTransportMeans;
        }
    }
}
