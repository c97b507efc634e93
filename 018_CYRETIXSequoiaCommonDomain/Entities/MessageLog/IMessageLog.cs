/*
 * Defines a message log entry recording an integer and an original message id, the direction,
 * gateway, process URI and message type. It also holds the recipient, sender, body and character
 * set, optional user, entity and workflow links, a state, and timestamps.
 */
using System;

namespace CYRETIX.Sequoia.Common.Domain.Entities.MessageLog
{
	public partial interface IMessageLog : ISequoiaEntity, IUniqueIdentifier
	{

		#region Access Properties
		Int32 MessageId { get; set; }
		String OriginalMessageId { get; set; }
		String Direction { get; set; }
		String Gateway { get; set; }
		String ProcessUri { get; set; }
		String MessageType { get; set; }
		String Recipient { get; set; }
		String Sender { get; set; }
		String Message { get; set; }
		String CharacterSet { get; set; }
		Guid? UserId { get; set; }
		Guid? EntityId { get; set; }
		String EntityType { get; set; }
		Guid? WorkflowInstanceId { get; set; }
		String State { get; set; }
		DateTime CreatedOn { get; set; }
		DateTime ModifiedOn { get; set; }
		/// <summary>
		/// Nullable, unlike CreatedOn and ModifiedOn, so an entry can exist before any send time is
		/// recorded.
		/// </summary>
		DateTime? SentOn { get; set; }
		#endregion

    }
}
