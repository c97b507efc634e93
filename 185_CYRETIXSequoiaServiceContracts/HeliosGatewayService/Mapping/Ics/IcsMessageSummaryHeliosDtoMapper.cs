/*
 * Turns a list of message summary DTOs into domain message summaries, copying reference numbers,
 * message identity, direction, send status, submitter and dates field by field. Unlike the other
 * list mappers here, it has no reverse direction and never returns null.
 */
namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.Ics
{
    using System.Collections.Generic;
    using System.Linq;

    using CYRETIX.Sequoia.Common.Domain.Entities.Ics;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ics;

    public static class IcsMessageSummaryHeliosDtoMapper
    {
        public static List<IIcsMessageSummary> ToDomain(
            this List<IcsMessageSummaryHeliosDto> dtoList, 
            IDomainEntitiesProvider domainEntitiesProvider)
        {
            // Null or empty input yields a new empty list, so callers can enumerate the result
            // without a null check.
            if (dtoList == null || (!dtoList.Any()))
            {
                return new List<IIcsMessageSummary>();
            }

            List<IIcsMessageSummary> domainList = new List<IIcsMessageSummary>();

            dtoList.ForEach(
                dto =>
                    {
                        // The lambda does not check dto for null, so every entry must be non-null;
                        // each summary is a fresh entity from the provider, added in input order.
                        IIcsMessageSummary domainItem = domainEntitiesProvider.CreateSequoiaEntity<IIcsMessageSummary>();

                        domainItem.LocalReferenceNumber = dto.LocalReferenceNumber;
                        domainItem.MessageId = dto.MessageId;
                        domainItem.MessageName = dto.MessageName;
                        domainItem.LocalReferenceNumberSuffix = dto.LocalReferenceNumberSuffix;
                        domainItem.Direction = dto.Direction;
                        domainItem.MessageSendStatus = dto.MessageSendStatus;
                        domainItem.MessageSendStatusDescription = dto.MessageSendStatusDescription;
                        domainItem.MessageStatusDateTime = dto.MessageStatusDateTime;
                        domainItem.SubmittedBy = dto.SubmittedBy;
                        domainItem.DateSent = dto.DateSent;

                        domainList.Add(domainItem);
                    });

            return domainList;
        }
    }
}
