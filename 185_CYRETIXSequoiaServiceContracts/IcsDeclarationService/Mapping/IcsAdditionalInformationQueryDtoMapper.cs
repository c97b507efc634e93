/*
 * Converts an additional-information query between domain and DTO form, copying four scalar fields
 * and rebuilding its three child collections (amendments, clarifications and documents) element by
 * element through their own mappers. Each direction allocates new lists, so the result never
 * shares a list instance with its source. Unlike the list mappers shown here, a null collection
 * stays null instead of becoming empty. This keeps "absent" distinct from "present but empty"
 * across the round trip.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Ics;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.IcsDeclarationService.Dto;
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Service.Contracts.IcsDeclarationService.Mapping
{
    public static class IcsAdditionalInformationQueryDtoMapper
    {
        public static IcsAdditionalInformationQueryDto ToDto(this IIcsAdditionalInformationQuery domainObject)
        {
            if (domainObject == null)
            {
                return null;
            }
            // The properties are set one by one so that the collections can be filled
            // conditionally after the scalars.
            var dto = new IcsAdditionalInformationQueryDto();

            dto.LocalReferenceNumber = domainObject.LocalReferenceNumber;
            dto.HeliosMessageLogId = domainObject.HeliosMessageLogId;
            dto.IssueDateTime = domainObject.IssueDateTime;
            dto.ResponsibleMemberState = domainObject.ResponsibleMemberState;

            // Only a non-null collection is assigned. For example, a query with two amendments and
            // null documents yields a DTO with a two-item Amendments list, while Documents is left
            // unassigned.
            if (domainObject.Amendments != null)
            {
                dto.Amendments = new List<IcsAmendmentQueryDto>();
                foreach (var amendment in domainObject.Amendments)
                {
                    // Elements are added one for one in source order, so positions line up between
                    // the domain collection and the DTO list.
                    dto.Amendments.Add(amendment.ToDto());
                }
            }

            if (domainObject.Clarifications != null)
            {
                dto.Clarifications = new List<IcsClarificationQueryDto>();
                foreach (var clarification in domainObject.Clarifications)
                {
                    dto.Clarifications.Add(clarification.ToDto());
                }
            }

            if (domainObject.Documents != null)
            {
                dto.Documents = new List<IcsDocumentQueryDto>();
                foreach (var document in domainObject.Documents)
                {
                    dto.Documents.Add(document.ToDto());
                }
            }

            return dto;
        }

        public static IIcsAdditionalInformationQuery ToDomain(this IcsAdditionalInformationQueryDto publicDto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            if (publicDto == null)
            {
                return null;
            }
            var icsAdditionalInformationQuery = domainEntitiesProvider.CreateSequoiaEntity<IIcsAdditionalInformationQuery>();

            icsAdditionalInformationQuery.LocalReferenceNumber = publicDto.LocalReferenceNumber;
            icsAdditionalInformationQuery.HeliosMessageLogId = publicDto.HeliosMessageLogId;
            icsAdditionalInformationQuery.IssueDateTime = publicDto.IssueDateTime;
            icsAdditionalInformationQuery.ResponsibleMemberState = publicDto.ResponsibleMemberState;

            // This mirrors the ToDto rule: a null DTO collection leaves the entity's collection
            // unassigned rather than setting an empty list.
            if (publicDto.Amendments != null)
            {
                icsAdditionalInformationQuery.Amendments = new List<IIcsAmendmentQuery>();
                foreach (var amendment in publicDto.Amendments)
                {
                    icsAdditionalInformationQuery.Amendments.Add(amendment.ToDomain(domainEntitiesProvider));
                }
            }

            if (publicDto.Clarifications != null)
            {
                icsAdditionalInformationQuery.Clarifications = new List<IIcsClarificationQuery>();
                foreach (var clarification in publicDto.Clarifications)
                {
                    icsAdditionalInformationQuery.Clarifications.Add(clarification.ToDomain(domainEntitiesProvider));
                }
            }

            if (publicDto.Documents != null)
            {
                icsAdditionalInformationQuery.Documents = new List<IIcsDocumentQuery>();
                foreach (var document in publicDto.Documents)
                {
                    icsAdditionalInformationQuery.Documents.Add(document.ToDomain(domainEntitiesProvider));
                }
            }

            return icsAdditionalInformationQuery;
        }

    }
}
