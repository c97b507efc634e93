namespace CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosContracts.Ncts5.Mapping
{
    using System.Collections.Generic;
    using System.Linq;
    using Ncts5.Declaration;
    using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration;
    using CYRETIX.Sequoia.Common.Domain.Factories;

    public static class Ncts5AuthorisationHeliosDtoMapper
    {
        public static Ncts5AuthorisationHeliosDto ToHeliosContract(this ICtcAuthorisation domainObject)
        {
            if (domainObject == null)
            {
                return null;
            }

            return new Ncts5AuthorisationHeliosDto
            {

                SequenceNumber = domainObject.SequenceNumber,
                AuthorisationType = domainObject.AuthorisationType,
                ReferenceNumber = domainObject.ReferenceNumber,
            };
        }

        public static ICtcAuthorisation ToDomain(this Ncts5AuthorisationHeliosDto publicDto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            if (publicDto == null)
            {
                return null;
            }
            // The provider is reached only after the null check, so a null DTO returns null
            // without domainEntitiesProvider ever being used.
            var destination = domainEntitiesProvider.CreateSequoiaEntity<ICtcAuthorisation>();
            destination.SequenceNumber = publicDto.SequenceNumber;
            destination.AuthorisationType = publicDto.AuthorisationType;
            destination.ReferenceNumber = publicDto.ReferenceNumber;

            return destination;
        }
    }
    public static class Ncts5AuthorisationHeliosDtoListMapper
    {
        public static List<Ncts5AuthorisationHeliosDto> ToHeliosContract(this List<ICtcAuthorisation> domainList)
        {
            // A null list and an empty list both map to null, so an empty list does not survive a
            // round trip: 0 items in gives null out, not a list with 0 items.
            if(domainList == null || !domainList.Any()) {
                return null;
            }

            var heliosList = new List<Ncts5AuthorisationHeliosDto>();
            foreach (var item in domainList)
            {
                // A null element is not skipped: it becomes a null entry, so the output keeps the
                // input's count and order.
                heliosList.Add(Ncts5AuthorisationHeliosDtoMapper.ToHeliosContract(item));
            }
            return heliosList;
        }

        public static List<ICtcAuthorisation> ToDomain(this List<Ncts5AuthorisationHeliosDto> publicDtoList, IDomainEntitiesProvider domainEntitiesProvider)
        {
            if(publicDtoList == null || !publicDtoList.Any()) {
                return null;
            }

            var domainList = new List<ICtcAuthorisation>();
            foreach (var item in publicDtoList)
            {
                // Each non-null DTO element gets its own entity from the provider, and a null
                // element becomes a null entry.
                domainList.Add(Ncts5AuthorisationHeliosDtoMapper.ToDomain(item, domainEntitiesProvider));
            }
            return domainList;
        }
    }
}
