namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    using System;
	
    /// <summary>
    /// MessageLogData DataProvider contract class
    /// </summary>    
    public interface IMessageLogData
    {
		/// <summary>
        /// Gets or sets the MessageLogId
        /// </summary>
        Guid MessageLogId { get; set; }
        
		/// <summary>
        /// Gets or sets the MessageId
        /// </summary>
		int MessageId { get; set; }
        
		/// <summary>
        /// Gets or sets the OriginalMessageId
        /// </summary>
		string OriginalMessageId { get; set; }
        
		/// <summary>
        /// Gets or sets the Direction
        /// </summary>
		string Direction { get; set; }
        
		/// <summary>
        /// Gets or sets the Gateway
        /// </summary>
		string Gateway { get; set; }
        
		/// <summary>
        /// Gets or sets the ProcessUri
        /// </summary>
		string ProcessUri { get; set; }
        
		/// <summary>
        /// Gets or sets the MessageType
        /// </summary>
		string MessageType { get; set; }
        
		/// <summary>
        /// Gets or sets the Recipient
        /// </summary>
		string Recipient { get; set; }
        
		/// <summary>
        /// Gets or sets the Sender
        /// </summary>
		string Sender { get; set; }
        
		/// <summary>
        /// Gets or sets the Message
        /// </summary>
		string Message { get; set; }
        
		/// <summary>
        /// Gets or sets the CharacterSet
        /// </summary>
		string CharacterSet { get; set; }
        
		/// <summary>
        /// Gets or sets the UserId
        /// </summary>
		Guid? UserId { get; set; }
        
		/// <summary>
        /// Gets or sets the EntityId
        /// </summary>
		Guid? EntityId { get; set; }
        
		/// <summary>
        /// Gets or sets the EntityType
        /// </summary>
		string EntityType { get; set; }
        
		/// <summary>
        /// Gets or sets the WorkflowInstanceId
        /// </summary>
		Guid? WorkflowInstanceId { get; set; }
        
		/// <summary>
        /// Gets or sets the State
        /// </summary>
		string State { get; set; }
        
		/// <summary>
        /// Gets or sets the CreatedOn
        /// </summary>
		DateTime CreatedOn { get; set; }
        
		/// <summary>
        /// Gets or sets the ModifiedOn
        /// </summary>
		DateTime ModifiedOn { get; set; }
        
		/// <summary>
        /// Gets or sets the SentOn
        /// </summary>
		DateTime? SentOn { get; set; }
        
	}
}
