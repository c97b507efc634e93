/*
 * XML-serializable event payload carrying a conversation's toast content, process URI, icon type
 * and display flags, along with the users to notify, each mapped to a camelCase element under the
 * toastNotificationUpdateEventPayload root.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace CYRETIX.Sequoia.Common.Domain.Events
{
    /// <summary>
    /// This event is to notify processes to update their notifications.
    /// </summary>
    [Serializable]
    [XmlRoot("toastNotificationUpdateEventPayload")]
    public class ToastNotificationUpdateEventPayload
    {
        [XmlElement("conversationId")]
        public Guid ConversationId { get; set; }

        [XmlElement("title")]
        public string Title { get; set; }

        [XmlElement("message")]
        public string Message { get; set; }

        [XmlElement("processUri")]
        public string ProcessUri { get; set; }

        [XmlElement("iconType")]
        public int IconType { get; set; }

        [XmlElement("notDismissable")]
        public bool NotDismissable { get; set; }

        [XmlElement("shouldPopup")]
        public bool ShouldPopup { get; set; }


        [XmlElement("highImportance")]
        public bool HighImportance { get; set; }
        

        [XmlElement("shouldExpandToastRack")]
        public bool ShouldExpandToastRack { get; set; }
        

        /// <summary>
        /// Because XmlElement sits on a list, each Guid is written as its own repeated
        /// usersToNotify element with no wrapper element, and a null list writes no elements at
        /// all.
        /// </summary>
        [XmlElement("usersToNotify")]
        public List<Guid> UsersToNotify { get; set; }
    }
}
