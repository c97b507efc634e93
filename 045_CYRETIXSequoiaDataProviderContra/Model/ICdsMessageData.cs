#region

using System;

#endregion

namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    /// <summary>
    ///     The MessageLog Cds_Message data transfer object.
    /// </summary>
    public interface ICdsMessageData
    {
        /// <summary>
        ///     The Cds_Message identifier
        /// </summary>
        Guid CdsMessageLogId { get; set; }

        /// <summary>
        ///     The Cds_Declaration identifier
        /// </summary>
        Guid CdsDeclarationId { get; set; }

        /// <summary>
        ///     The message log identifier
        /// </summary>
        int MessageLogId { get; set; }

        /// <summary>
        ///     The message type
        /// </summary>
        string MessageType { get; set; }

        /// <summary>
        ///     The message action
        /// </summary>
        string MessageAction { get; set; }

        /// <summary>
        ///     The created on
        /// </summary>
        DateTime CreatedOn { get; set; }

        /// <summary>
        ///     The request
        /// </summary>
        ICdsMessageRequestData Request { get; set; }

        /// <summary>
        ///     The notification
        /// </summary>
        ICdsMessageNotificationData Notification { get; set; }

        /// <summary>
        ///     The unique identifier calculated from the message contents
        /// </summary>
        Guid? HeliosMessageId { get; set; }
    }
}
