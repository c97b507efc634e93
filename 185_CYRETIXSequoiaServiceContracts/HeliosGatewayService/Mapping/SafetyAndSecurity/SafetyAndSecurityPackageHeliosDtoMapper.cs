/*
 * Copies a package's type, package count, marks and piece count between the domain entity and the
 * gateway DTO. Outbound it builds the DTO with an object initializer; inbound it gets the entity
 * from the provider and assigns the same four properties. Null input returns null in both
 * directions.
 */
#region

using CYRETIX.Sequoia.Common.Domain.Entities.Cds.SafetyAndSecurity;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.SafetyAndSecurity;

#endregion

namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.SafetyAndSecurity
{
    public static class SafetyAndSecurityPackageHeliosDtoMapper
    {
        public static SafetyAndSecurityPackageHeliosDto ToHeliosContract(this ISafetyAndSecurityPackage domainObject)
        {
            if (domainObject == null)
            {
                return null;
            }

            // The four properties are copied as they are, with no check that the counts agree or
            // are non-negative.
            var dto = new SafetyAndSecurityPackageHeliosDto
                      {
                          Type = domainObject.Type,
                          NumberOfPackages = domainObject.NumberOfPackages,
                          Marks = domainObject.Marks,
                          NumberOfPieces = domainObject.NumberOfPieces
                      };

            return dto;
        }

        public static ISafetyAndSecurityPackage ToDomain(this SafetyAndSecurityPackageHeliosDto publicDto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            if (publicDto == null)
            {
                return null;
            }

            // The entity comes from the provider because the domain type is an interface. The four
            // assignments mirror the initializer above, so a field added to one direction needs
            // adding to the other.
            var domain = domainEntitiesProvider.CreateSequoiaEntity<ISafetyAndSecurityPackage>();

            domain.Type = publicDto.Type;
            domain.NumberOfPackages = publicDto.NumberOfPackages;
            domain.Marks = publicDto.Marks;
            domain.NumberOfPieces = publicDto.NumberOfPieces;

            return domain;
        }
    }
}
