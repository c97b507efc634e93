using System.Linq;
using CYRETIX.Sequoia.Common.Domain.Entities.Ics;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.IcsDeclarationService.Dto;

namespace CYRETIX.Sequoia.Service.Contracts.IcsDeclarationService.Mapping
{
    /// <summary>
    /// Mapping extensions for <see cref="IcsPackageDto"/> object.
    /// </summary>
    public static class IcsPackageDtoMapper
    {
        /// <summary>
        /// Maps an <see cref="IIcsPackage"/> domain object to a <see cref="IcsPackageDto"/> public object.
        /// </summary>
        /// <param name="domainObject"></param>
        /// <returns></returns>
        public static IcsPackageDto ToDto(this IIcsPackage domainObject)
        {
            if (domainObject == null)
            {
                return null;
            }

            return new IcsPackageDto
            {
                ShippingMarks = domainObject.ShippingMarks,
                NumberOfPackages = domainObject.NumberOfPackages,
                TypeOfPackages = domainObject.TypeOfPackages
            };
        }

        /// <summary>
        /// Maps an <see cref="IcsPackageDto"/> public object to a <see cref="IIcsPackage"/> domain object.
        /// </summary>
        /// <param name="publicDto">Public <see cref="IcsPackageDto"/> object to map from.</param>
        /// <param name="domainEntitiesProvider"><see cref="IDomainEntitiesProvider"/></param>
        /// <returns><see cref="IIcsPackage"/> domain object.</returns>
        public static IIcsPackage ToDomain(this IcsPackageDto publicDto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            if (publicDto == null)
            {
                return null;
            }

            //// Create a new domain object
            var cyretixDomainObject = domainEntitiesProvider.CreateSequoiaEntity<IIcsPackage>();

            //// populate the values
            cyretixDomainObject.ShippingMarks = publicDto.ShippingMarks;
            cyretixDomainObject.NumberOfPackages = publicDto.NumberOfPackages;
            cyretixDomainObject.TypeOfPackages = publicDto.TypeOfPackages;

            return cyretixDomainObject;
        }
    }
}
