/*
 * Maps a single package between domain and Helios DTO by copying its shipping marks, number of
 * packages and type of packages; null maps to null in both directions.
 */
namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.Ics
{
    using CYRETIX.Sequoia.Common.Domain.Entities.Ics;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ics;

    public static class IcsPackageHeliosDtoMapper
    {
        public static IcsPackageHeliosDto ToHeliosContract(this IIcsPackage domainObject)
        {     
            if (domainObject == null)
            {
                return null;
            }

            // Nothing is converted or checked, so the values pass through exactly as held, with no
            // range check on NumberOfPackages.
            return new IcsPackageHeliosDto
                {
                    ShippingMarks = domainObject.ShippingMarks,
                    NumberOfPackages = domainObject.NumberOfPackages,
                    TypeOfPackages = domainObject.TypeOfPackages
                };
        }
        
        public static IIcsPackage ToDomain(
            this IcsPackageHeliosDto publicDto,
            IDomainEntitiesProvider domainEntitiesProvider)
        {
            if (publicDto == null)
            {
                return null;
            }

            // The provider supplies the entity, so it must be non-null whenever publicDto is.
            IIcsPackage result = domainEntitiesProvider.CreateSequoiaEntity<IIcsPackage>();
            result.ShippingMarks = publicDto.ShippingMarks;
            result.NumberOfPackages = publicDto.NumberOfPackages;
            result.TypeOfPackages = publicDto.TypeOfPackages;
            return result;
        }
    }
}
