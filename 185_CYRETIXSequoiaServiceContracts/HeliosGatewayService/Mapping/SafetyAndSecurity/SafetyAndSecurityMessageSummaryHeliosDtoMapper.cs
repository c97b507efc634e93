/*
 * Converts a list of message-summary DTOs into provider-created domain entities. It copies each
 * summary's local reference, message id and name, direction, send status with its description,
 * status time and submitter. Unlike the other list mappers here, it returns a fresh empty list for
 * null or empty input, so callers can iterate the result without a null check.
 */
#region

using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds.SafetyAndSecurity;
using CYRETIX.Sequoia.Common.Domain.Factories;
using System.Linq;
using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.SafetyAndSecurity;

#endregion

namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.SafetyAndSecurity
{
    public static class SafetyAndSecurityMessageSummaryHeliosDtoMapper
    {
        public static List<ISafetyAndSecurityMessageSummary> ToDomain(this List<SafetyAndSecurityMessageSummaryHeliosDto> dtoList, IDomainEntitiesProvider domainEntitiesProvider)
        {
            if (dtoList == null || !dtoList.Any())
            {
                // Null input and zero-item input both give a new empty list: for example, null
                // goes in and a list with Count 0 comes out.
                return new List<ISafetyAndSecurityMessageSummary>();
            }

            var domainList = new List<ISafetyAndSecurityMessageSummary>();

            // Items are read directly, so the list must hold no null entries. Order is kept
            // because each entity is appended as its DTO is visited.
            dtoList.ForEach(dto =>
                            {
                                var domain =
                                    domainEntitiesProvider.CreateSequoiaEntity<ISafetyAndSecurityMessageSummary>();
                                domain.LocalReferenceNumber = dto.LocalReferenceNumber;
                                domain.MessageId = dto.MessageId;
                                domain.MessageName = dto.MessageName;
                                domain.Direction = dto.Direction;
                                domain.MessageSendStatus = dto.MessageSendStatus;
                                domain.MessageSendStatusDescription = dto.MessageSendStatusDescription;
                                domain.MessageStatusDateTime = dto.MessageStatusDateTime;
                                domain.SubmittedBy = dto.SubmittedBy;

                                domainList.Add(domain);
                            });

            return domainList;
        }
    }
}
