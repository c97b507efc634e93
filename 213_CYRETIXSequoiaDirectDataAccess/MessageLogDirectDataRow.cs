namespace CYRETIX.Sequoia.DirectDataAccess
{
    using System;

    /// <summary>
    /// Represents an actual implementation of the 
    ///  <see cref="MessageLog"/> Direct Data Row.
    /// </summary>
    internal class MessageLogDirectDataRow 
        : DirectDataRow, IMessageLogDirectDataRow
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="MessageLogDirectDataRow"/> class.
        /// </summary>
        /// <param name="primaryKey">The primary key value.</param>
        /// <param name="dataContext">The data context.</param>
        public MessageLogDirectDataRow(Guid primaryKey, DataContextBase dataContext)
            : base(primaryKey, dataContext)
        {
            PrimaryKeyName = "Id";
            TableName = "[System].[MessageLog]";
        }

        /// <summary>
        /// Id
        /// </summary>
        /// <param name="value">Value to insert.</param>
        /// <returns>Fluent IMessageLogDirectDataRow.</returns>
        public IMessageLogDirectDataRow Id(Guid value)
        {
            Add("Id", value);
            return this;
        }

        /// <summary>
        /// MessageId
        /// </summary>
        /// <param name="value">Value to insert.</param>
        /// <returns>Fluent IMessageLogDirectDataRow.</returns>
        public IMessageLogDirectDataRow MessageId(int value)
        {
            Add("MessageId", value);
            return this;
        }

        /// <summary>
        /// OriginalMessageId
        /// </summary>
        /// <param name="value">Value to insert.</param>
        /// <returns>Fluent IMessageLogDirectDataRow.</returns>
        public IMessageLogDirectDataRow OriginalMessageId(string value)
        {
            Add("OriginalMessageId", value);
            return this;
        }

        /// <summary>
        /// Direction
        /// </summary>
        /// <param name="value">Value to insert.</param>
        /// <returns>Fluent IMessageLogDirectDataRow.</returns>
        public IMessageLogDirectDataRow Direction(string value)
        {
            Add("Direction", value);
            return this;
        }

        /// <summary>
        /// Gateway
        /// </summary>
        /// <param name="value">Value to insert.</param>
        /// <returns>Fluent IMessageLogDirectDataRow.</returns>
        public IMessageLogDirectDataRow Gateway(string value)
        {
            Add("Gateway", value);
            return this;
        }

        /// <summary>
        /// ProcessUri
        /// </summary>
        /// <param name="value">Value to insert.</param>
        /// <returns>Fluent IMessageLogDirectDataRow.</returns>
        public IMessageLogDirectDataRow ProcessUri(string value)
        {
            Add("ProcessUri", value);
            return this;
        }

        /// <summary>
        /// MessageType
        /// </summary>
        /// <param name="value">Value to insert.</param>
        /// <returns>Fluent IMessageLogDirectDataRow.</returns>
        public IMessageLogDirectDataRow MessageType(string value)
        {
            Add("MessageType", value);
            return this;
        }

        /// <summary>
        /// Recipient
        /// </summary>
        /// <param name="value">Value to insert.</param>
        /// <returns>Fluent IMessageLogDirectDataRow.</returns>
        public IMessageLogDirectDataRow Recipient(string value)
        {
            Add("Recipient", value);
            return this;
        }

        /// <summary>
        /// Sender
        /// </summary>
        /// <param name="value">Value to insert.</param>
        /// <returns>Fluent IMessageLogDirectDataRow.</returns>
        public IMessageLogDirectDataRow Sender(string value)
        {
            Add("Sender", value);
            return this;
        }

        /// <summary>
        /// Message
        /// </summary>
        /// <param name="value">Value to insert.</param>
        /// <returns>Fluent IMessageLogDirectDataRow.</returns>
        public IMessageLogDirectDataRow Message(string value)
        {
            Add("Message", value);
            return this;
        }

        /// <summary>
        /// CharacterSet
        /// </summary>
        /// <param name="value">Value to insert.</param>
        /// <returns>Fluent IMessageLogDirectDataRow.</returns>
        public IMessageLogDirectDataRow CharacterSet(string value)
        {
            Add("CharacterSet", value);
            return this;
        }

        /// <summary>
        /// UserId
        /// </summary>
        /// <param name="value">Value to insert.</param>
        /// <returns>Fluent IMessageLogDirectDataRow.</returns>
        public IMessageLogDirectDataRow UserId(Guid? value)
        {
            Add("UserId", value);
            return this;
        }

        /// <summary>
        /// EntityId
        /// </summary>
        /// <param name="value">Value to insert.</param>
        /// <returns>Fluent IMessageLogDirectDataRow.</returns>
        public IMessageLogDirectDataRow EntityId(Guid? value)
        {
            Add("EntityId", value);
            return this;
        }

        /// <summary>
        /// EntityType
        /// </summary>
        /// <param name="value">Value to insert.</param>
        /// <returns>Fluent IMessageLogDirectDataRow.</returns>
        public IMessageLogDirectDataRow EntityType(string value)
        {
            Add("EntityType", value);
            return this;
        }

        /// <summary>
        /// WorkflowInstanceId
        /// </summary>
        /// <param name="value">Value to insert.</param>
        /// <returns>Fluent IMessageLogDirectDataRow.</returns>
        public IMessageLogDirectDataRow WorkflowInstanceId(Guid? value)
        {
            Add("WorkflowInstanceId", value);
            return this;
        }

        /// <summary>
        /// State
        /// </summary>
        /// <param name="value">Value to insert.</param>
        /// <returns>Fluent IMessageLogDirectDataRow.</returns>
        public IMessageLogDirectDataRow State(string value)
        {
            Add("State", value);
            return this;
        }

        /// <summary>
        /// CreatedOn
        /// </summary>
        /// <param name="value">Value to insert.</param>
        /// <returns>Fluent IMessageLogDirectDataRow.</returns>
        public IMessageLogDirectDataRow CreatedOn(System.DateTime value)
        {
            Add("CreatedOn", value);
            return this;
        }

        /// <summary>
        /// ModifiedOn
        /// </summary>
        /// <param name="value">Value to insert.</param>
        /// <returns>Fluent IMessageLogDirectDataRow.</returns>
        public IMessageLogDirectDataRow ModifiedOn(System.DateTime value)
        {
            Add("ModifiedOn", value);
            return this;
        }

        /// <summary>
        /// SentOn
        /// </summary>
        /// <param name="value">Value to insert.</param>
        /// <returns>Fluent IMessageLogDirectDataRow.</returns>
        public IMessageLogDirectDataRow SentOn(System.DateTime? value)
        {
            Add("SentOn", value);
            return this;
        }

    }

}
