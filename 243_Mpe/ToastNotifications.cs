// Written for the build: the private members of ToastNotificationHandler and ToastNotificationProcessor that their callers use
// and that no file of the first commit holds. The handler tells every user, in one toast conversation, that the Helios gateway's
// web socket dropped or came back (messages in 022's Properties/Resources.resx, whose designer names these methods); the
// processor builds the toast that a Helios "ConversationNotification" carries as JSON.
using System;
using System.Linq;
using CYRETIX.Sequoia.Common.Domain;
using CYRETIX.Sequoia.Common.Domain.Entities.User;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Mpe.Cds.Properties;
using Newtonsoft.Json;

namespace CYRETIX.Sequoia.Mpe.Helios
{
    public partial class ToastNotificationHandler
    {
        private void HandleWebsocketDisconnected(HeliosMessagePayload messagePayload)
        {
            Logger.Warn(x => x.Message("The Helios gateway reports that its web socket is disconnected. Notifying all users"));
            var toastNotification = CreateToastNotification(Resources.ToastNotificationHandler_HandleWebsocketDisconnected_Message, ToastIconType.Error);
            toastNotification.ProcessUri = GetLookupValue("HeliosWebsocketDisconnectedLink", Resources.ToastNotificationHandler_HandleWebsocketDisconnected_Link);
            toastNotification.HighImportance = true;
            toastNotification.NotDismissable = true;
            toastNotification.ShouldExpandToastRack = true;
            NotifyAllUsers(toastNotification);
        }

        private void HandleWebsocketReconnected()
        {
            Logger.Info(x => x.Message("The Helios gateway reports that its web socket is connected again. Notifying all users"));
            NotifyAllUsers(CreateToastNotification(Resources.ToastNotificationHandler_HandleWebsocketReconnected_Message, ToastIconType.Info));
        }

        private IToastNotification CreateToastNotification(string message, ToastIconType iconType)
        {
            var toastNotification = m_DomainEntitiesProvider.CreateSequoiaEntity<IToastNotification>();
            toastNotification.ConversationId = ConversationId;
            toastNotification.Title = iconType.ToString();
            toastNotification.Message = message;
            toastNotification.IconType = iconType;
            toastNotification.ShouldPopup = true;
            toastNotification.Timestamp = DateTime.Now;
            toastNotification.ExpiryDate = DateTime.Now.AddMinutes(GetLookupValue("HeliosConnectionToastExpiryMinutes", 60));
            return toastNotification;
        }

        private void NotifyAllUsers(IToastNotification toastNotification)
        {
            var users = m_UserServiceClient.GetAllUsers().Select(x => m_DomainEntitiesProvider.MakeEntityIdentifier<IUserInformation>(x.Id)).ToList();
            m_UserServiceClient.ProcessNotification(toastNotification, users);
        }
    }
}

namespace CYRETIX.Sequoia.Mpe.Helios.ToastNotification
{
    public partial class ToastNotificationProcessor
    {
        private IToastNotification CreateNotification(string serialisedNotificationMessage)
        {
            var toastNotification = m_DomainEntitiesProvider.CreateSequoiaEntity<IToastNotification>();
            JsonConvert.PopulateObject(serialisedNotificationMessage, toastNotification);
            return toastNotification;
        }
    }
}
