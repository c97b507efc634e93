/*
 * Converts lists of message summaries between domain and DTO forms. Each direction copies the same
 * ten summary fields one for one, with no nested mapping. A null or empty input list becomes a new
 * empty list in both directions, so callers get a list back instead of null. The domain direction
 * asks the IDomainEntitiesProvider for a separate entity for each DTO.
 */
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.Common.Domain.Entities.Ics;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.IcsDeclarationService.Dto;

namespace CYRETIX.Sequoia.Service.Contracts.IcsDeclarationService.Mapping
{
    public static class IcsMessageSummaryDtoMapper
    {
        public static List<IcsMessageSummaryDto> ToDto(this List<IIcsMessageSummary> domain)
        {
            if (domain == null || !domain.Any())
            {
                return new List<IcsMessageSummaryDto>();
            }

            // Select keeps the input order, and ToList runs the projection at once. The returned
            // list is a new list, so adding or removing domain entries afterwards does not change
            // it.
            return domain.Select(x => new IcsMessageSummaryDto
                                          {
                                              LocalReferenceNumber = x.LocalReferenceNumber,
                                              MessageId = x.MessageId,
                                              MessageName = x.MessageName,
                                              Direction = x.Direction,
                                              LocalReferenceNumberSuffix = x.LocalReferenceNumberSuffix,
                                              MessageSendStatus = x.MessageSendStatus,
                                              MessageSendStatusDescription = x.MessageSendStatusDescription,
                                              MessageStatusDateTime = x.MessageStatusDateTime,
                                              SubmittedBy = x.SubmittedBy,
                                              DateSent = x.DateSent
                                          }).ToList();
        }
        
        /// <summary>
        /// The provider is used only when the list has at least one entry. An empty or null list
        /// returns before any entity is created.
        /// </summary>
        public static List<IIcsMessageSummary> ToDomain(this List<IcsMessageSummaryDto> dtoList, IDomainEntitiesProvider domainEntitiesProvider)
        {
            if (dtoList == null || !dtoList.Any())
            {
                return new List<IIcsMessageSummary>();
            }

            var domainList = new List<IIcsMessageSummary>();
            dtoList.ForEach(dto =>
                {
                    // Each DTO gets its own new entity. The braces that follow form an ordinary
                    // statement block, not an object initializer, so the fields are set on the
                    // entity after it has been created.
                    var domainObj = domainEntitiesProvider.CreateSequoiaEntity<IIcsMessageSummary>();
                    {
                        domainObj.LocalReferenceNumber = dto.LocalReferenceNumber;
                        domainObj.MessageId = dto.MessageId;
                        domainObj.MessageName = dto.MessageName;
                        domainObj.Direction = dto.Direction;
                        domainObj.LocalReferenceNumberSuffix = dto.LocalReferenceNumberSuffix;
                        domainObj.MessageSendStatus = dto.MessageSendStatus;
                        domainObj.MessageSendStatusDescription = dto.MessageSendStatusDescription;
                        domainObj.MessageStatusDateTime = dto.MessageStatusDateTime;
                        domainObj.SubmittedBy = dto.SubmittedBy;
                        domainObj.DateSent = dto.DateSent;
                    };

                    // Adding inside ForEach puts the entities in the same order as the DTO list,
                    // one for each DTO.
                    domainList.Add(domainObj);
                });

            return domainList;
        }
    }
}
