using CYRETIX.Sequoia.Common.Domain;
using CYRETIX.Sequoia.Common.Domain.Entities.User;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;

namespace CYRETIX.Sequoia.UserService.Model
{
	public static class ToastNotificationExtensions
	{
		public static IToastNotification ToDomain(this IToastNotificationData data, IDomainEntitiesProvider domainEntitiesProvider)
		{
			var toastNotification = domainEntitiesProvider.CreateSequoiaEntity<IToastNotification>(data.ToastNotificationId);
			toastNotification.ConversationId = data.ConversationId;
			toastNotification.Title = data.Title;
			toastNotification.Message = data.Message;
			toastNotification.ProcessUri = data.ProcessUri;
			// The icon type is stored as an integer and cast to ToastIconType. A stored number
			// with no matching enum member still casts without error.
			toastNotification.IconType = (ToastIconType)data.IconType;
			toastNotification.NotDismissable = data.NotDismissable;
			toastNotification.ShouldPopup = data.ShouldPopup;
			toastNotification.HighImportance = data.HighImportance;
			toastNotification.ExpiryDate = data.ExpiryDate;
			toastNotification.Timestamp = data.TimeStamp;
			return toastNotification;
		}

		public static IToastNotificationData ToData(this IToastNotification domain)
		{
			// The icon enum goes back to int, and the entity's Timestamp fills the record's
			// TimeStamp.
			return new ToastNotificationData
			{
				ToastNotificationId = domain.Id,
				ConversationId = domain.ConversationId,
				Title = domain.Title,
				Message = domain.Message,
				ProcessUri = domain.ProcessUri,
				IconType = (int)domain.IconType,
				NotDismissable = domain.NotDismissable,
				ShouldPopup = domain.ShouldPopup,
				HighImportance = domain.HighImportance,
				ExpiryDate = domain.ExpiryDate,
				TimeStamp = domain.Timestamp
			};
		}
	}
}
