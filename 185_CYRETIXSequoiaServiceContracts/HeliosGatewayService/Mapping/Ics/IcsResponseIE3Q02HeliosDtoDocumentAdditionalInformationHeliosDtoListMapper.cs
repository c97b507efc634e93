namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.Ics
{
    using System.Collections.Generic;
    using System.Linq;

    using CYRETIX.Sequoia.Common.Domain.Entities.Ics;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ics;

    /// <summary>
    /// Provides 'Document Additional Information Request' requests to Sequoia mapping.
    /// </summary>
    public static class IcsResponseIE3Q02HeliosDtoDocumentAdditionalInformationHeliosDtoListMapper
    {
        public static List<IcsResponseIE3Q02HeliosDtoDocumentAdditionalInformationHeliosDto> ToHeliosContract(this List<IIcsResponseIE3Q02DocumentAdditionalInformation> domainList)
        {
            if (domainList == null || !domainList.Any())
            {
                return null;
            }

            var heliosList = new List<IcsResponseIE3Q02HeliosDtoDocumentAdditionalInformationHeliosDto>();

            foreach (var domainIE3Q02 in domainList)
            {
                heliosList.Add(domainIE3Q02.ToHeliosContract());
            }

            return heliosList;
        }

        public static List<IIcsResponseIE3Q02DocumentAdditionalInformation> ToDomain(this List<IcsResponseIE3Q02HeliosDtoDocumentAdditionalInformationHeliosDto> publicDtoList, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // The provider is not touched when the list is null or empty, so a null provider only
            // fails once there is at least one non-null element to map.
            if (publicDtoList == null || !publicDtoList.Any())
            {
                return null;
            }

            var domainList = new List<IIcsResponseIE3Q02DocumentAdditionalInformation>();

            foreach (var publicDto in publicDtoList)
            {
                domainList.Add(publicDto.ToDomain(domainEntitiesProvider));
            }

            return domainList;
        }
    }
}
