namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.Ics
{
    using Dto.Ics;

    using Sequoia.Common.Domain.Entities.Ics;
    using Sequoia.Common.Domain.Factories;

    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// Provides 'Clarification Request' requests to Sequoia mapping.
    /// </summary>
    public static class IcsResponseIE3Q02HeliosDtoClarificationRequestHeliosDtoListMapper
    {
        public static List<IcsResponseIE3Q02HeliosDtoClarificationRequestHeliosDto> ToHeliosContract(this List<IIcsResponseIE3Q02ClarificationRequest> domainList)
        {
            if (domainList == null || !domainList.Any())
            {
                return null;
            }

            var heliosList = new List<IcsResponseIE3Q02HeliosDtoClarificationRequestHeliosDto>();

            foreach (var domainIE3Q02 in domainList)
            {
                // A null element maps to null and is still added, so the output keeps the input's
                // count and positions: [a, null, b] becomes [a', null, b'].
                heliosList.Add(domainIE3Q02.ToHeliosContract());
            }

            return heliosList;
        }

        public static List<IIcsResponseIE3Q02ClarificationRequest> ToDomain(
            this List<IcsResponseIE3Q02HeliosDtoClarificationRequestHeliosDto> publicDtoList,
            IDomainEntitiesProvider domainEntitiesProvider)
        {
            if (publicDtoList == null || !publicDtoList.Any())
            {
                return null;
            }

            var domainList = new List<IIcsResponseIE3Q02ClarificationRequest>();

            foreach (var publicDto in publicDtoList)
            {
                domainList.Add(publicDto.ToDomain(domainEntitiesProvider));
            }

            return domainList;
        }
    }
}
