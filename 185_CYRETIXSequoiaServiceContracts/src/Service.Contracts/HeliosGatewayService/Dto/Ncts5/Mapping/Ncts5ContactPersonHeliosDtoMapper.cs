/*
 * Copies a contact person's name, phone number and e-mail between ICtcContactPerson and its
 * gateway DTO; the party and representative mappers call it for their contact details.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ncts5.Declaration;

namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ncts5.Mapping
{
    public static class Ncts5ContactPersonHeliosDtoMapper
    {
        public static Ncts5ContactPersonHeliosDto ToHeliosContract(this ICtcContactPerson domainObject)
        {
            // Outbound, null gives null, so a parent with no contact details is sent with a null
            // contact.
            if (domainObject == null)
            {
                return null;
            }
            return new Ncts5ContactPersonHeliosDto
            {
                ContactName          = domainObject.ContactName,
                ContactPhoneNumber   = domainObject.ContactPhoneNumber,
                ContactEmail         = domainObject.ContactEmail
            };
        }

        public static ICtcContactPerson ToDomain(this Ncts5ContactPersonHeliosDto publicDto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // The entity is created before the null check, so a null DTO still returns a blank
            // contact person, never null. Parent mappers depend on this to hand back contact
            // details that are never null.
            var contactPerson = domainEntitiesProvider.CreateSequoiaEntity<ICtcContactPerson>();

            if (publicDto == null)
            {
                return contactPerson;
            }

            contactPerson.ContactName         = publicDto.ContactName;
            contactPerson.ContactPhoneNumber  = publicDto.ContactPhoneNumber;
            contactPerson.ContactEmail        = publicDto.ContactEmail;

            return contactPerson;
        }
    }
}
