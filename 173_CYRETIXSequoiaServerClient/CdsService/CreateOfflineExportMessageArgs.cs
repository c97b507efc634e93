/*
 * Carries the inputs for recording an offline export message: the consignment reference, message
 * ids, type, content, time and username.
 */
namespace CYRETIX.Sequoia.Server.Client.CdsService
{
    using System;

    public class CreateOfflineExportMessageArgs
    {
        public string UniqueConsignmentReference { get; set; }

        /// <summary>
        /// One message id is a nullable Guid, the other a plain int that cannot be null.
        /// </summary>
        public Guid? HeliosMessageId { get; set; }

        public int SequoiaMessageId { get; set; }

        public string MessageType { get; set; }

        public string MessageContent { get; set; }

        public DateTime? MessageTime { get; set; }

        public string Username { get; set; }
    }
}
