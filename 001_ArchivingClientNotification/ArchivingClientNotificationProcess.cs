using System.Collections.Generic;
using System.Reflection;
using System.Web.Script.Serialization;
using CYRETIX.Common.Logging;
using WebSocketSharp.Server;

namespace CYRETIX.Archiving.ClientNotification
{
    public class ArchivingClientNotificationProcess : IArchivingClientNotificationProcess
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        private WebSocketServer m_SocketServer;
        private IList<string> m_Errors;

        public bool IsArchivingInProgress
        {
            get { return ArchivingProgressStatusObject.IsArchivingInProgress; }
        }

        public int TotalRecordsToArchive
        {
            get { return ArchivingProgressStatusObject.TotalRecordsToArchive; }
            set { ArchivingProgressStatusObject.TotalRecordsToArchive = value; }
        }

        public int TotalRecordsArchived
        {
            get { return ArchivingProgressStatusObject.NumberOfRecordsArchived; }
        }

        public IList<string> Errors
        {
            get { return m_Errors; }
        }

        public void Start()
        {
            Logger.Debug(string.Format("About to start web socket on URL: [{0}]", Properties.Settings.Default.WebSocketUrl));

            m_SocketServer = new WebSocketServer(Properties.Settings.Default.WebSocketUrl);

            // Opened onLoad when client subscribes to archiving notification.
            m_SocketServer.AddWebSocketService<ConnectWsBehaviour>("/connect");

            // Always opened but will not send message until archiving is complete 
            // e.g. The user might navigate away from the page. 
            // They will still be subscribed to the notification messages. 
            // At the end of the process the client will be notified through here.
            m_SocketServer.AddWebSocketService<ArchivingProcessCompleteWsBehaviour>("/archiveProcessComplete");

            // If just waiting for archiving completion then user will see nothing. 
            // E.g. if they navigate away from the page. There were erorrs will never be seen! 
            // so connect from all pages in the system. 
            m_SocketServer.AddWebSocketService<ArchivingProcessNonFatalErrorWsBehaviour>("/error");

            m_SocketServer.AddWebSocketService<ArchivingProcessUnresolvableErrorWsBehaviour>("/unresovableError");

            m_SocketServer.Start();

            Logger.Debug("Web socket started");
        }

        public void Stop()
        {
            m_SocketServer?.Stop();
        }

        public void AddError(string errorMessage)
        {
            Errors.Add(errorMessage);

            // Broadcast the error message to the error websocket. No need to wait until the end of the process. 
            var json = new JavaScriptSerializer().Serialize(new { errorMessage });

            m_SocketServer.WebSocketServices["/error"].Sessions.Broadcast(json);
        }

        public void SetArchivingStatusToStopped()
        {
            ArchivingProgressStatusObject.IsArchivingInProgress = false;

            // The connections in the service might have changed since the connection was first 
            // established. So sent the current count! 
            var json = new JavaScriptSerializer().Serialize(new
            {
                ArchivingProgressStatusObject.Identifier,
                ArchivingProgressStatusObject.IsArchivingInProgress,
                ArchivingProgressStatusObject.TotalRecordsToArchive,
                ArchivingProgressStatusObject.NumberOfRecordsArchived,
                ArchivingProgressStatusObject.IsArchivingCancelled
            });

            m_SocketServer.WebSocketServices["/archiveProcessComplete"].Sessions.Broadcast(json);
        }

        public void SetArchivingStatusToInProgress()
        {
            ArchivingProgressStatusObject.IsArchivingInProgress = true;
            m_Errors = new List<string>();

            ArchivingProgressStatusObject.NumberOfRecordsArchived = 0;
            ArchivingProgressStatusObject.TotalRecordsToArchive = 0;
            ArchivingProgressStatusObject.IsArchivingCancelled = false;
        }

        public void IncrementCurrentlyArchivedRecords()
        {
            if (!ArchivingProgressStatusObject.IsArchivingInProgress)
            {
                return;
            }

            ArchivingProgressStatusObject.NumberOfRecordsArchived++;

            ArchivingProgressStatusObject.IsArchivingCancelled = false;

            var json = new JavaScriptSerializer().Serialize(new
            {
                ArchivingProgressStatusObject.Identifier,
                ArchivingProgressStatusObject.IsArchivingInProgress,
                ArchivingProgressStatusObject.TotalRecordsToArchive,
                ArchivingProgressStatusObject.NumberOfRecordsArchived,
                ArchivingProgressStatusObject.IsArchivingCancelled
            });

            m_SocketServer.WebSocketServices["/connect"].Sessions.Broadcast(json);
        }

        public void SetArchivingCancelled()
        {
            if (!ArchivingProgressStatusObject.IsArchivingInProgress)
            {
                return;
            }

            ArchivingProgressStatusObject.IsArchivingCancelled = true;

            var json = new JavaScriptSerializer().Serialize(new
            {
                ArchivingProgressStatusObject.Identifier,
                ArchivingProgressStatusObject.IsArchivingInProgress,
                ArchivingProgressStatusObject.TotalRecordsToArchive,
                ArchivingProgressStatusObject.NumberOfRecordsArchived,
                ArchivingProgressStatusObject.IsArchivingCancelled
            });

            m_SocketServer.WebSocketServices["/connect"].Sessions.Broadcast(json);
        }

        public void NotifyClientUnresovableError(string errorMessage)
        {
            var json = new JavaScriptSerializer().Serialize(new { errorMessage });

            m_SocketServer.WebSocketServices["/unresovableError"].Sessions.Broadcast(json);
        }
    }
}
