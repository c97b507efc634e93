/*
 * Response shapes for unread CCSUK, file upload and general notifications. Each constructor starts
 * its list empty, so a new instance can be enumerated without a null check, though the setters
 * still allow null.
 */
using System;
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Gateways.Helios.HeliosContracts
{
    class GetUnreadCcsukNotificationsResponse
    {
        public GetUnreadCcsukNotificationsResponse()
        {
            MessageIds = new List<Guid>();
        }

        public IList<Guid> MessageIds { get; set; }
    }

    class GetFileUploadNotificationResponse
    {
        public GetFileUploadNotificationResponse()
        {
            UnreadFileUploadNotifications = new List<FileUploadNotification>();
        }

        public IList<FileUploadNotification> UnreadFileUploadNotifications { get; set; }
    }

    class GetUnreadNotificationsResponse
	{ 
		public GetUnreadNotificationsResponse()
		{
			UnreadMessages = new List<UnreadMessage>();
		}

		public IList<UnreadMessage> UnreadMessages { get; set; }
	}

	/// <summary>
	/// Groups unread message ids under one local reference number; nothing here keeps the ids
	/// unique across groups.
	/// </summary>
	class UnreadMessage
	{
		public UnreadMessage()
		{
			MessageIds = new List<Guid>();
		}
		public string LocalReferenceNumber { get; set; }

		public IList<Guid> MessageIds { get; set; }
	}
}
