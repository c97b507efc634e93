/*
 * Copies a contact person's ContactName, ContactPhoneNumber and ContactEmail between the domain
 * ICtcContactPerson and the Ncts5ContactPersonHeliosDto contract, returning null for null input in
 * either direction. The party and representative mappers reuse it for their ContactDetails.
 */
namespace CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosContracts.Ncts5.Mapping
{
    using Ncts5.Declaration;
    using CYRETIX.Sequoia.Common.Domain.Entities.Ctc;
    using CYRETIX.Sequoia.Common.Domain.Factories;

    public static class Ncts5ContactPersonHeliosDtoMapper
    {
        public static Ncts5ContactPersonHeliosDto ToHeliosContract(this ICtcContactPerson domainObject)
        {
            if (domainObject == null)
            {
                return null;
            }

            return new Ncts5ContactPersonHeliosDto
            {

                ContactName = domainObject.ContactName,
                ContactPhoneNumber = domainObject.ContactPhoneNumber,
                ContactEmail = domainObject.ContactEmail,
            };
        }

        public static ICtcContactPerson ToDomain(this Ncts5ContactPersonHeliosDto publicDto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            if (publicDto == null)
            {
                return null;
            }
            // The entity comes from the provider rather than a constructor, so a provider is
            // needed whenever publicDto is non-null.
            var destination = domainEntitiesProvider.CreateSequoiaEntity<ICtcContactPerson>();
            destination.ContactName = publicDto.ContactName;
            destination.ContactPhoneNumber = publicDto.ContactPhoneNumber;
            destination.ContactEmail = publicDto.ContactEmail;

            return destination;
        }
    }
}
