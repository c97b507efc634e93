/*
 * Converts lists of message summaries between DTO and domain form by copying the same eight
 * properties one by one in each direction. Both methods treat a null or empty input list as empty
 * and return a new empty list, so callers never receive null. Domain items are created through the
 * provider without an id.
 */
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds.SafetyAndSecurity;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.CdsService.Dto.SafetyAndSecurity;

namespace CYRETIX.Sequoia.Service.Contracts.CdsService.Mappers.SafetyAndSecurity
{
    public static class SafetyAndSecurityMessageSummaryDtoMapper
    {
        public static List<SafetyAndSecurityMessageSummaryDto> ToDto(this List<ISafetyAndSecurityMessageSummary> domain)
        {
            if (domain == null || !domain.Any()) return new List<SafetyAndSecurityMessageSummaryDto>();

            // Select keeps input order, so the nth summary maps to the nth DTO; three summaries in
            // give three DTOs out in the same order.
            return domain.Select(x => new SafetyAndSecurityMessageSummaryDto
            {
                LocalReferenceNumber = x.LocalReferenceNumber,
                MessageId = x.MessageId,
                MessageName = x.MessageName,
                Direction = x.Direction,
                MessageSendStatus = x.MessageSendStatus,
                MessageSendStatusDescription = x.MessageSendStatusDescription,
                MessageStatusDateTime = x.MessageStatusDateTime,
                SubmittedBy = x.SubmittedBy
            }).ToList();
        }

        public static List<ISafetyAndSecurityMessageSummary> ToDomain(this List<SafetyAndSecurityMessageSummaryDto> dtoList, IDomainEntitiesProvider domainEntitiesProvider)
        {
            if (dtoList == null || !dtoList.Any()) return new List<ISafetyAndSecurityMessageSummary>();
            
            var domainList = new List<ISafetyAndSecurityMessageSummary>();
            // Each pass asks the provider for a fresh entity, so no domain object is shared
            // between entries, and appending as items are visited keeps the DTO list's order.
            dtoList.ForEach(dto =>
            {
                var messageSummary = domainEntitiesProvider.CreateSequoiaEntity<ISafetyAndSecurityMessageSummary>();
                messageSummary.LocalReferenceNumber = dto.LocalReferenceNumber;
                messageSummary.MessageId = dto.MessageId;
                messageSummary.MessageName = dto.MessageName;
                messageSummary.Direction = dto.Direction;
                messageSummary.MessageSendStatus = dto.MessageSendStatus;
                messageSummary.MessageSendStatusDescription = dto.MessageSendStatusDescription;
                messageSummary.MessageStatusDateTime = dto.MessageStatusDateTime;
                messageSummary.SubmittedBy = dto.SubmittedBy;
                domainList.Add(messageSummary);
            });

            return domainList;
        }
    }
}
