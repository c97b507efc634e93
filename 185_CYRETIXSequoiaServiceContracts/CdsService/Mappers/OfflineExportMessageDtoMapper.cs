/*
 * Maps an offline export message between its DTO and its domain entity in both directions. It
 * copies the identifiers, timestamp, payload, type and submitter, and hands the optional request
 * and notification to their own mappers. The DTO's CdsOfflineExportMessageId keys the entity
 * created by the provider, and ToDto writes Id back, so identity survives a round trip.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.CdsService.Dto;

namespace CYRETIX.Sequoia.Service.Contracts.CdsService.Mappers
{
    public static class OfflineExportMessageDtoMapper
    {
        public static ICdsOfflineExportMessage ToDomain(this CdsOfflineExportMessageDto from, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // There is no null check on from, so a null DTO throws here instead of returning null.
            var result = domainEntitiesProvider.CreateSequoiaEntity<ICdsOfflineExportMessage>(from.CdsOfflineExportMessageId);

            result.HeliosMessageId = from.HeliosMessageId;
            result.MessageDateTime = from.MessageDateTime;
            result.MessageId = from.MessageId;
            result.MessagePayload = from.MessagePayload;
            result.MessageType = from.MessageType;
            result.SubmittedBy = from.SubmittedBy;


            // The nested values are guarded because the request mapper has no null check of its
            // own. When a value is absent, the entity keeps its initial value.
            if (from.OfflineExportMessageRequest != null)
            {
                result.OfflineExportMessageRequest = from.OfflineExportMessageRequest.ToDomain(domainEntitiesProvider);
            }

            if (from.OfflineExportMessageNotification != null)
            {
                result.OfflineExportMessageNotification = from.OfflineExportMessageNotification.ToDomain(domainEntitiesProvider);
            }

            return result;
        }

        public static CdsOfflineExportMessageDto ToDto(this ICdsOfflineExportMessage from)
        {
            var result = new CdsOfflineExportMessageDto
            {
                CdsOfflineExportMessageId = from.Id,
                HeliosMessageId = from.HeliosMessageId,
                MessageDateTime = from.MessageDateTime,
                MessageId = from.MessageId,
                MessagePayload = from.MessagePayload,
                MessageType = from.MessageType,
                SubmittedBy = from.SubmittedBy,
            };

            // The same guards apply outbound, because OfflineExportMessageRequestDtoMapper.ToDto
            // reads from.Id at once and a null request would throw.
            if (from.OfflineExportMessageRequest != null)
            {
                result.OfflineExportMessageRequest = from.OfflineExportMessageRequest.ToDto();
            }

            if (from.OfflineExportMessageNotification != null)
            {
                result.OfflineExportMessageNotification = from.OfflineExportMessageNotification.ToDto();
            }

            return result;
        }
    }
}
