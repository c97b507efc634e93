/*
 * Builds one row of the TextMessage table as column-name and value pairs. The constructor sets the
 * table and key column names on the base row after passing it the key and data context. Each
 * setter hands one value to the base Add under its column name and returns the same row, so calls
 * can be chained.
 */
using System;
using System.Data.Common;

namespace CYRETIX.Sequoia.DirectDataAccess
{
    /// <summary>
    /// Represents a row in the [Ccsuk].[TextMessage] table.
    /// </summary>
    /// <remarks>Primary Key = TextMessageID</remarks>
    internal class TextMessageDirectDataRow : DirectDataRow, ITextMessageDirectDataRow
    {
        public TextMessageDirectDataRow(Guid primaryKey, DataContextBase dataContext)
            : base(primaryKey, dataContext)
        {
            PrimaryKeyName = "TextMessageID"; 
            TableName = "[Ccsuk].[TextMessage]";
        }

        public ITextMessageDirectDataRow TextMessageID(Guid value)
        {
            Add("TextMessageID", value);
            return this;
        }

        public ITextMessageDirectDataRow MessageStatusID(Guid value)
        {
            Add("MessageStatusID", value);
            return this;
        }
        
        /// <summary>
        /// Turns the status enum value into its Guid through PrimaryKeyAttribute and passes it to
        /// the Guid overload, so both overloads write the same MessageStatusID column.
        /// </summary>
        public ITextMessageDirectDataRow MessageStatusID(TextMessageStatusEnum value)
        {
            Guid id = PrimaryKeyAttribute.GetPrimaryKey<TextMessageStatusEnum>(value);
            return MessageStatusID(id);
        }

        /// <summary>
        /// RecipientID, SenderID and CreatedBy take nullable Guids, so null can be passed for them.
        /// ModifiedBy takes a non-nullable Guid, so it cannot.
        /// </summary>
        public ITextMessageDirectDataRow RecipientID(Guid? value)
        {
            Add("RecipientID", value);
            return this;
        }

        public ITextMessageDirectDataRow SenderID(Guid? value)
        {
            Add("SenderID", value);
            return this;
        }

        public ITextMessageDirectDataRow Message(String value)
        {
            Add("Message", value);
            return this;
        }

        public ITextMessageDirectDataRow CreatedOn(DateTime value)
        {
            Add("CreatedOn", value);
            return this;
        }

        public ITextMessageDirectDataRow CreatedBy(Guid? value)
        {
            Add("CreatedBy", value);
            return this;
        }

        public ITextMessageDirectDataRow ModifiedOn(DateTime value)
        {
            Add("ModifiedOn", value);
            return this;
        }

        public ITextMessageDirectDataRow ModifiedBy(Guid value)
        {
            Add("ModifiedBy", value);
            return this;
        }

        public ITextMessageDirectDataRow IsDeleted(Boolean value)
        {
            Add("IsDeleted", value);
            return this;
        }
    }
}
