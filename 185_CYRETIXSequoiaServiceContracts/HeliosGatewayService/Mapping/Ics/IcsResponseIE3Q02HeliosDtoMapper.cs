/*
 * Creates an IE3Q02 response entity from its Helios DTO, in the inbound direction only. The
 * responsible member state and document issue date are copied directly. The amendment,
 * clarification and document request lists are each converted by their own collection mapper using
 * the same entities provider.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Ics;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ics;

namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.Ics
{
	public static class IcsResponseIE3Q02HeliosDtoMapper
	{
		#region Public Methods

	    public static IIcsResponseIE3Q02 ToDomain(this IcsResponseIE3Q02HeliosDto publicDto, IDomainEntitiesProvider domainEntitiesProvider)
		{
			if (publicDto == null)
			{
				return null;
			}

		    var r = domainEntitiesProvider.CreateSequoiaEntity<IIcsResponseIE3Q02>();
            r.ResponsibleMemberState = publicDto.ResponsibleMemberState;
            r.DocumentIssueDate = publicDto.DocumentIssueDate;
            // The three request lists are converted independently, so each follows its own
            // mapper's handling of null and empty lists.
            r.AmendmentRequests = publicDto.AmendmentRequests.ToDomain(domainEntitiesProvider);          // Collection mapping
            r.ClarificationRequests = publicDto.ClarificationRequests.ToDomain(domainEntitiesProvider);          // Collection mapping
            r.DocumentRequests = publicDto.DocumentRequests.ToDomain(domainEntitiesProvider);          // Collection mapping			
			return r;
		}
		#endregion Public Methods
	}
}
