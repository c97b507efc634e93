/*
 * Declares chainable setters for a text message row, each returning ITextMessageDirectDataRow. The
 * row has a status that can be given as a Guid or a TextMessageStatusEnum.
 */
namespace CYRETIX.Sequoia.DirectDataAccess
{
    using System;

    public interface ITextMessageDirectDataRow : IDirectDataRow
    {
        ITextMessageDirectDataRow TextMessageID(Guid value);
        ITextMessageDirectDataRow MessageStatusID(Guid value);
        ITextMessageDirectDataRow MessageStatusID(TextMessageStatusEnum value);
        ITextMessageDirectDataRow RecipientID(Guid? value);
        ITextMessageDirectDataRow SenderID(Guid? value);
        ITextMessageDirectDataRow Message(String value);
        ITextMessageDirectDataRow CreatedOn(DateTime value);
        /// <summary>
        /// CreatedBy accepts null, but the ModifiedBy setter requires a Guid, and recipient and
        /// sender are nullable keys.
        /// </summary>
        ITextMessageDirectDataRow CreatedBy(Guid? value);
        ITextMessageDirectDataRow ModifiedOn(DateTime value);
        ITextMessageDirectDataRow ModifiedBy(Guid value);
        ITextMessageDirectDataRow IsDeleted(Boolean value);
    }
}
