/*
 * Converts a representative, with identification number, status, name and contact details, between
 * ICtcRepresentative and its gateway DTO. The contact details go through
 * Ncts5ContactPersonHeliosDtoMapper. Outbound, a null representative gives null; inbound, the
 * result always has a non-null contact object, so the declaration mapper can pass on a null DTO
 * representative safely.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ncts5.Declaration;

namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ncts5.Mapping
{
    public static class Ncts5RepresentativeHeliosDtoMapper
    {
        public static Ncts5RepresentativeHeliosDto ToHeliosContract(this ICtcRepresentative domainObject)
        {
            if (domainObject == null)
            {
                return null;
            }
            // A null ContactDetails is sent as a null contact DTO, because the contact mapper
            // returns null for null.
            return new Ncts5RepresentativeHeliosDto
            {
                IdentificationNumber   = domainObject.IdentificationNumber,
                Status                 = domainObject.Status,
                ContactDetails         = domainObject.ContactDetails.ToHeliosContract(),
                Name                   = domainObject.Name
            };
        }

        public static ICtcRepresentative ToDomain(this Ncts5RepresentativeHeliosDto publicDto,
                                                  IDomainEntitiesProvider           domainEntitiesProvider)
        {
            // The entity is created before the null check, so a null DTO returns a blank
            // representative instead of null.
            var representative = domainEntitiesProvider.CreateSequoiaEntity<ICtcRepresentative>();

            if (publicDto == null)
            {
                // A blank representative also gets a blank contact person, which matches the
                // non-null branch, where the contact mapper turns a null DTO contact into a blank
                // one.
                representative.ContactDetails = domainEntitiesProvider.CreateSequoiaEntity<ICtcContactPerson>();
                return representative;
            }

            representative.IdentificationNumber  = publicDto.IdentificationNumber;
            representative.Status                = publicDto.Status;
            // Contact entities come from the same provider as the representative.
            representative.ContactDetails        = publicDto.ContactDetails.ToDomain(domainEntitiesProvider);
            representative.Name                  = publicDto.Name;

            return representative;
        }
    }
}
