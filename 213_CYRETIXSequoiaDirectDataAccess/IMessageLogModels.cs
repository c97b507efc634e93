/*
 * Declares chainable setters for a message log row, each returning IMessageLogDirectDataRow so
 * values can be set in one expression.
 */
namespace CYRETIX.Sequoia.DirectDataAccess
{
    using System;

    public interface IMessageLogDirectDataRow : IDirectDataRow
    {
        IMessageLogDirectDataRow Id(Guid value);
        /// <summary>
        /// Id is a Guid, MessageId an int and OriginalMessageId a string, so the three identifiers
        /// take different types.
        /// </summary>
        IMessageLogDirectDataRow MessageId(int value);
        IMessageLogDirectDataRow OriginalMessageId(string value);
        IMessageLogDirectDataRow Direction(string value);
        IMessageLogDirectDataRow Gateway(string value);
        IMessageLogDirectDataRow ProcessUri(string value);
        IMessageLogDirectDataRow MessageType(string value);
        IMessageLogDirectDataRow Recipient(string value);
        IMessageLogDirectDataRow Sender(string value);
        IMessageLogDirectDataRow Message(string value);
        IMessageLogDirectDataRow CharacterSet(string value);
        /// <summary>
        /// UserId, EntityId and WorkflowInstanceId are nullable Guids, and no overload here takes a
        /// related row. EntityType is a plain string beside EntityId.
        /// </summary>
        IMessageLogDirectDataRow UserId(Guid? value);
        IMessageLogDirectDataRow EntityId(Guid? value);
        IMessageLogDirectDataRow EntityType(string value);
        IMessageLogDirectDataRow WorkflowInstanceId(Guid? value);
        IMessageLogDirectDataRow State(string value);
        /// <summary>
        /// SentOn is nullable while CreatedOn and ModifiedOn are not. The row has no CreatedBy or
        /// ModifiedBy setter.
        /// </summary>
        IMessageLogDirectDataRow CreatedOn(DateTime value);
        IMessageLogDirectDataRow ModifiedOn(DateTime value);
        IMessageLogDirectDataRow SentOn(DateTime? value);
    }
}
