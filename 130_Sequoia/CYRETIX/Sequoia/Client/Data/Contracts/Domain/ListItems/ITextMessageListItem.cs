using System;

namespace CYRETIX.Sequoia.Client.Data.Contracts.Domain.ListItems
{
    /// <summary>
    /// A row of the client's TextMessage list, as the list service returns it.
    /// </summary>
    public interface ITextMessageListItem : IRecordIdentifier
    {
        Guid TextMessageID { get; set; }

        string Sender { get; set; }

        string SenderCode { get; set; }

        string Recipient { get; set; }

        string RecipientCode { get; set; }

        string Status { get; set; }

        string Message { get; set; }

        Guid? SenderID { get; set; }

        Guid? RecipientID { get; set; }

        Guid MessageStatusID { get; set; }

        DateTime CreatedOn { get; set; }

        DateTime ModifiedOn { get; set; }

        bool IsDeleted { get; set; }
    }
}
