/*
 * Maps rows of [System].[MessageLogArchive] for PetaPoco with the same properties as the read
 * mapping of [System].[MessageLog], MessageId included, so a logged row can be copied across
 * property by property. The key is not auto-increment, so an insert writes the Id copied from the
 * source row or set by the caller.
 */
using System;

namespace CYRETIX.Sequoia.DataProviders.MessageLog.PetaPoco
{
    using global::PetaPoco;
    
    [global::PetaPoco.TableName("[System].[MessageLogArchive]")]
    [global::PetaPoco.PrimaryKey("Id", autoIncrement = false)]
    public class MessageLogArchivePoco
    {
        
        public System.Guid Id { get; set; }
        
        /// <summary>
        /// Written as a plain column here, so copying it keeps the number the log row had.
        /// </summary>
        public int MessageId { get; set; }
        
        public string OriginalMessageId { get; set; }
        
        public string Direction { get; set; }
        
        public string Gateway { get; set; }
        
        public string ProcessUri { get; set; }
        
        public string MessageType { get; set; }
        
        public string Recipient { get; set; }
        
        public string Sender { get; set; }
        
        public string Message { get; set; }
        
        public string CharacterSet { get; set; }
        
        public Nullable<System.Guid> UserId { get; set; }
        
        public Nullable<System.Guid> EntityId { get; set; }
        
        public string EntityType { get; set; }
        
        public Nullable<System.Guid> WorkflowInstanceId { get; set; }
        
        public string State { get; set; }
        
        public System.DateTime CreatedOn { get; set; }
        
        public System.DateTime ModifiedOn { get; set; }
        
        /// <summary>
        /// Stays NULL in the archive for messages that have no send time.
        /// </summary>
        public Nullable<System.DateTime> SentOn { get; set; }
    }
}
