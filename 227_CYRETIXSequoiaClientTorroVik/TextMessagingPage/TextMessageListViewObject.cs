/*
 * Flat row object for one text message in the list. It holds the sender, recipient, status,
 * message text, ids and timestamps as plain settable properties.
 */
namespace CYRETIX.Sequoia.Client.TorroVik.TextMessagingPage
{
    using System;
    using CYRETIX.Sequoia.Client.Data.Contracts.Domain;
    using CYRETIX.Sequoia.Client.Data.Contracts.Domain.ListItems;

    public class TextMessageListViewObject : ITextMessageListItem, IRecordIdentifier
    {
        /// <summary>
        /// The record key is simply TextMessageID. There is no separate storage for it, so setting
        /// the id changes the key.
        /// </summary>
        public Guid PrimaryKey { get { return TextMessageID; } }
        public Guid TextMessageID { get; set; }
        public string Sender { get; set; }
        public string SenderCode { get; set; }
        public string Recipient { get; set; }
        public string RecipientCode { get; set; }
        public string Status { get; set; }
        public string Message { get; set; }
        public Guid? SenderID { get; set; }
        public Guid? RecipientID { get; set; }
        public Guid MessageStatusID { get; set; }
        public DateTime CreatedOn { get; set; }
        public DateTime ModifiedOn { get; set; }
        public bool IsDeleted { get; set; }
    }
}
