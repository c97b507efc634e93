/*
 * Maps an IcsResponseIE3N10HeliosDto to the domain IIcsResponseIE3N10, copying only
 * RegistrationDateAndTime onto an entity obtained from the supplied provider; a null DTO yields
 * null.
 */
namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.Ics
{
    using Sequoia.Common.Domain.Entities.Ics;
    using Sequoia.Common.Domain.Factories;

    using HeliosDtoIcs = Dto.Ics;

    public static class IcsResponseIE3N10HeliosDtoMapper
    {
         public static IIcsResponseIE3N10 ToDomain(
            this HeliosDtoIcs.IcsResponseIE3N10HeliosDto publicDto,
            IDomainEntitiesProvider domainEntitiesProvider)
         {
             if (publicDto == null)
             {
                 return null;
             }

             // The provider is used only after the null check, so it must be non-null here.
             var domainIE3N10 = domainEntitiesProvider.CreateSequoiaEntity<IIcsResponseIE3N10>();
             domainIE3N10.RegistrationDateAndTime = publicDto.RegistrationDateAndTime;

             return domainIE3N10;
         }
    }
}
