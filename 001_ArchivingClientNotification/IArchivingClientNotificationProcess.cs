using System.Collections.Generic;

namespace CYRETIX.Archiving.ClientNotification
{
    public interface IArchivingClientNotificationProcess
    {
        IList<string> Errors { get; }
        bool IsArchivingInProgress { get;  }

        /// <summary>
        /// TotalRecordsToArchive can be get by the client code for initialization if the page was reloaded after the
        /// process was started after the WebSocket was already open.
        /// </summary>
        int TotalRecordsToArchive { get; set; }
        int TotalRecordsArchived { get; }

        void AddError(string errorMessage);

        void Start();

        void Stop();

        void SetArchivingStatusToStopped();
        
        void SetArchivingStatusToInProgress();

        void IncrementCurrentlyArchivedRecords();

        void SetArchivingCancelled();

        void NotifyClientUnresovableError(string errorMessage);
    }
}
