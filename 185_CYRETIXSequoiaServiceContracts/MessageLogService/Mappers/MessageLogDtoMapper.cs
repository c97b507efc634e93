using CYRETIX.Sequoia.Common.Domain.Entities.MessageLog;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.MessageLogService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.MessageLogService.Mappers
{
    /// <summary>
    /// Defines DTO to domain mapping semantics.
    /// </summary>
    public static class MessageLogDtoMapper
    {
        /// <summary>
        /// Maps the specified dto to its domain representation.
        /// </summary>
        /// <returns></returns>
        public static IMessageLog ToDomain(this MessageLogDto messageLogDto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var messageLog = domainEntitiesProvider.CreateSequoiaEntity<IMessageLog>(messageLogDto.Id);
            messageLog.InjectFrom(messageLogDto);
            return messageLog;
        }

        /// <summary>
        /// To the dto.
        /// </summary>
        /// <param name="messageLog">The message log.</param>
        /// <returns></returns>
        public static MessageLogDto ToDto(this IMessageLog messageLog)
        {
            MessageLogDto messageLogDto = new MessageLogDto();
            messageLogDto.InjectFrom(messageLog);
            return messageLogDto;
        }
    }
}
