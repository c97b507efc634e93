/*
 * Holds one offline export message log entry, with the same members as
 * CdsOfflineExportNotificationMessageLogData plus Username.
 */
using System;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;

namespace CYRETIX.Sequoia.CdsDeclarationService.Model
{
    public class CdsOfflineExportMessageLogData : ICdsOfflineExportNotificationMessageLogData
    {
        #region Implementation of ICdsOfflineExportNotificationMessageLogData

        public Guid CdsOfflineExportMessageId { get; set; }

        public Guid CdsOfflineExportDeclarationId { get; set; }

        public Guid? HeliosMessageId { get; set; }

        public int SequoiaMessageId { get; set; }

        public string MessageType { get; set; }

        public string MessagePayload { get; set; }

        public DateTime? MessageDateTime { get; set; }

        public string SubmittedBy { get; set; }

        public ICdsOfflineExportMessageRequestData OfflineExportMessageRequest { get; set; }

        public IExportResponseMessageData OfflineExportMessageNotification { get; set; }

        public string Username { get; set; }

        #endregion
    }
}
