/*
 * Wraps a list of file upload notifications; the constructor starts the list empty, so a payload
 * with no entries still holds a list.
 */
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Mpe.Cds
{
    internal class FileUploadNotificationResponsePayload
    {
        public IList<FileUploadNotification> FileUploadNotifications { get; set; }

        public FileUploadNotificationResponsePayload()
        {
            FileUploadNotifications = new List<FileUploadNotification>();
        }
    }
}
