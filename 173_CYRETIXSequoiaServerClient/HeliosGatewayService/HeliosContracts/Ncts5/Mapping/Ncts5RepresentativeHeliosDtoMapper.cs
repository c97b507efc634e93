/*
 * Maps a representative's IdentificationNumber and Status between ICtcRepresentative and
 * Ncts5RepresentativeHeliosDto, and reuses the contact-person mapper for ContactDetails. The
 * declaration mapper calls it for its Representative property.
 */
namespace CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosContracts.Ncts5.Mapping
{
    using Ncts5.Declaration;
    using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration;
    using CYRETIX.Sequoia.Common.Domain.Factories;

    public static class Ncts5RepresentativeHeliosDtoMapper
    {
        public static Ncts5RepresentativeHeliosDto ToHeliosContract(this ICtcRepresentative domainObject)
        {
            if (domainObject == null)
            {
                return null;
            }

            return new Ncts5RepresentativeHeliosDto
            {

                IdentificationNumber = domainObject.IdentificationNumber,
                Status = domainObject.Status,
                ContactDetails = Ncts5ContactPersonHeliosDtoMapper.ToHeliosContract(domainObject.ContactDetails),
            };
        }

        public static ICtcRepresentative ToDomain(this Ncts5RepresentativeHeliosDto publicDto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            if (publicDto == null)
            {
                return null;
            }
            // The provider is passed on to the contact-person mapper, which asks it for an entity
            // only when publicDto.ContactDetails is non-null.
            var destination = domainEntitiesProvider.CreateSequoiaEntity<ICtcRepresentative>();
            destination.IdentificationNumber = publicDto.IdentificationNumber;
            destination.Status = publicDto.Status;
            destination.ContactDetails = Ncts5ContactPersonHeliosDtoMapper.ToDomain(publicDto.ContactDetails, domainEntitiesProvider);

            return destination;
        }
    }
}
