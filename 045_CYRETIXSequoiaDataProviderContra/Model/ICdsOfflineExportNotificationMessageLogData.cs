using System;

namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    /// <summary>
    ///     Export Notification Message Log Data Transfer Object
    /// </summary>
    public interface ICdsOfflineExportNotificationMessageLogData
    {
        /// <summary>
        ///     The Cds_OfflineExportMessage identifier
        /// </summary>
        Guid CdsOfflineExportMessageId { get; set; }

        /// <summary>
        ///     The Cds_OfflineExportDeclaration identifier
        /// </summary>
        Guid CdsOfflineExportDeclarationId { get; set; }

        /// <summary>
        ///     The message contents unique identifier calculated in Helios
        /// </summary>
        Guid? HeliosMessageId { get; set; }

        /// <summary>
        ///     The Sequoia message identifier
        /// </summary>
        int SequoiaMessageId { get; set; }

        /// <summary>
        ///     The message type
        /// </summary>
        string MessageType { get; set; }

        /// <summary>
        ///     The message payload
        /// </summary>
        string MessagePayload { get; set; }

        /// <summary>
        ///     The message Date and Time
        /// </summary>
        DateTime? MessageDateTime { get; set; }

        /// <summary>
        ///     The submitted by
        /// </summary>
        string SubmittedBy { get; set; }

         /// <summary>
        ///     The offline export request data
        /// </summary>
        ICdsOfflineExportMessageRequestData OfflineExportMessageRequest { get; set; }

        /// <summary>
        ///     The export response message data
        /// </summary>
        IExportResponseMessageData OfflineExportMessageNotification { get; set; }
    }
}
