/*
 * Names, by id, the published message whose receipt is being acknowledged.
 */
namespace CYRETIX.Sequoia.Service.Contracts.SubscriberService.DataContracts
{
	using System;
	using System.Runtime.Serialization;

	[DataContract]
	public class AcknowledgeEventReceiptRequest
	{
		[DataMember]
		public Guid MessageId { get; set; }
	}
}
