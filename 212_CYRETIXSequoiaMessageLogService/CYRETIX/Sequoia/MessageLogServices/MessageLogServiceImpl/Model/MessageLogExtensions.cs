/*
 * Converts message log records from the data layer to a DTO and from the domain form to the data
 * layer, copying same-named properties with ValueInjecter and mapping the differently named id by
 * hand.
 */
using CYRETIX.Sequoia.Service.Contracts.MessageLogService.Dto;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.Common.Domain.Entities.MessageLog;
using CYRETIX.Sequoia.MessageLogService.MessageLogServiceImpl.Model;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.MessageLogServices.MessageLogServiceImpl.Model
{
    public static class MessageLogExtensions
    {
        public static MessageLogDto ToDto(this IMessageLogData data)
        {
            MessageLogDto dto = new MessageLogDto();
            dto.InjectFrom(data);
            // This runs after InjectFrom, so the DTO's Id always ends up equal to MessageLogId.
            dto.Id = data.MessageLogId;

            return dto;
        }

        public static IMessageLogData ToData(this IMessageLog domain)
        {
            IMessageLogData data = new MessageLogData();
            data.InjectFrom(domain);
            // The domain Id goes into MessageLogId; without this line, that field is left unset by
            // the name-based copy.
            data.MessageLogId = domain.Id;
            return data;
        }
    }
}
