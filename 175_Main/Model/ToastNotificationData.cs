using System;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;

namespace CYRETIX.Sequoia.UserService.Model
{
	/// <summary>Describes a toast notification.</summary>
	public class ToastNotificationData : IToastNotificationData
	{
		/// <summary>The ID of the toast notification.</summary>
		public Guid ToastNotificationId { get; set; }

		/// <summary>Id of the conversation that this toast notification is associated with.</summary>
		public Guid ConversationId { get; set; }

		/// <summary>Title of the toast notification.</summary>
		public String Title { get; set; }

		/// <summary>Message of the toast notification.</summary>
		public String Message { get; set; }

		/// <summary>URI of the HTTP SOAP Process that is triggered when the Notification is clicked.</summary>
		public String ProcessUri { get; set; }

		/// <summary>What type of icon should be used for this toast notification.</summary>
		public Int32 IconType { get; set; }

		/// <summary>Should the toast be hidden after fadding out? i.e. can user ignore this toast.</summary>
		public Boolean NotDismissable { get; set; }

		/// <summary>Should the toast been shown immediately?</summary>
		public Boolean ShouldPopup { get; set; }

		/// <summary>Is the toast a high priority message?</summary>
		public Boolean HighImportance { get; set; }

		/// <summary>The date at which this toast message expires.</summary>
		public DateTime? ExpiryDate { get; set; }

		/// <summary>Time the notification was sent.</summary>
		public DateTime TimeStamp { get; set; }
	}
}
