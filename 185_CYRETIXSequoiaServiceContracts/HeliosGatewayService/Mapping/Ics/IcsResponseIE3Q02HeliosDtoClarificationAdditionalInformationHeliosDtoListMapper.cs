/*
 * Converts lists of IE3Q02 clarification additional information entries between domain entities
 * and Helios DTOs by mapping each element with the single-item mapper. Its shape mirrors the
 * amendment additional information list mapper, but it works on separate types.
 */
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.Common.Domain.Entities.Ics;
using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ics;

namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.Ics
{
	public static class IcsResponseIE3Q02HeliosDtoClarificationAdditionalInformationHeliosDtoListMapper
	{
		public static List<IcsResponseIE3Q02HeliosDtoClarificationAdditionalInformationHeliosDto> ToHeliosContract(this List<IIcsResponseIE3Q02ClarificationAdditionalInformation> domainList)
		{
			// Null and empty inputs both give null, so callers must treat null as meaning no
			// entries.
			if (domainList == null || !domainList.Any())
			{
				return null;
			}

			var mappedList = new List<IcsResponseIE3Q02HeliosDtoClarificationAdditionalInformationHeliosDto>();
			foreach (var domainObject in domainList)
			{
				mappedList.Add(domainObject.ToHeliosContract());
			}

			return mappedList;
		}

		public static List<IIcsResponseIE3Q02ClarificationAdditionalInformation> ToDomain(this List<IcsResponseIE3Q02HeliosDtoClarificationAdditionalInformationHeliosDto> publicDtoList, Common.Domain.Factories.IDomainEntitiesProvider domainEntitiesProvider)
		{
			if (publicDtoList == null || !publicDtoList.Any())
			{
				return null;
			}

			var mappedList = new List<IIcsResponseIE3Q02ClarificationAdditionalInformation>();
			foreach (var publicDto in publicDtoList)
			{
				// A null DTO in the list yields a null entity at the same position.
				mappedList.Add(publicDto.ToDomain(domainEntitiesProvider));
			}

			return mappedList;
		}
	}
}
