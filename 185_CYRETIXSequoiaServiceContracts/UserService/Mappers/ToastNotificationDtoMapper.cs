/*
 * Converts toast notifications between IToastNotification and ToastNotificationDto by assigning
 * each of the twelve properties explicitly in both directions, without ValueInjecter, and maps a
 * null input to a null result.
 */
using CYRETIX.Sequoia.Common.Domain;
using CYRETIX.Sequoia.Common.Domain.Entities.User;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.UserService.Dto;

namespace CYRETIX.Sequoia.Service.Contracts.UserService.Mappers
{
    public static class ToastNotificationDtoMapper
    {
        /// <summary>
        /// Null in gives null out, so callers converting an optional notification need no check of
        /// their own.
        /// </summary>
        public static ToastNotificationDto ToDto(this IToastNotification domainObject)
        {
            if(domainObject == null)
            {
                return null;
            }
            // Every DTO property is listed; a new DTO property not added here is sent with its
            // default value, for example false for a new flag.
            return new ToastNotificationDto
            {
                Id = domainObject.Id,
                ConversationId = domainObject.ConversationId,
                Title = domainObject.Title,
                Message = domainObject.Message,
                ProcessUri = domainObject.ProcessUri,
                IconType = domainObject.IconType,
                NotDismissable = domainObject.NotDismissable,
                ShouldPopup = domainObject.ShouldPopup,
                HighImportance = domainObject.HighImportance,
                ShouldExpandToastRack = domainObject.ShouldExpandToastRack,
                Timestamp = domainObject.Timestamp,
                ExpiryDate = domainObject.ExpiryDate
            };
        }

        public static IToastNotification ToDomain(this ToastNotificationDto publicDto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            if (publicDto == null)
            {
                return null;
            }
            // The entity is created without an id; the id comes from the DTO on the next line, and
            // every other field is then copied one by one in the same order as ToDto.
            var result = domainEntitiesProvider.CreateSequoiaEntity<IToastNotification>();
            result.Id = publicDto.Id;
            result.ConversationId = publicDto.ConversationId;
            result.Title = publicDto.Title;
            result.Message = publicDto.Message;
            result.ProcessUri = publicDto.ProcessUri;
            result.IconType = publicDto.IconType;
            result.NotDismissable = publicDto.NotDismissable;
            result.ShouldPopup = publicDto.ShouldPopup;
            result.HighImportance = publicDto.HighImportance;
            result.ShouldExpandToastRack = publicDto.ShouldExpandToastRack;
            result.Timestamp = publicDto.Timestamp;
            result.ExpiryDate = publicDto.ExpiryDate;
            return result;
        }
    }
}
