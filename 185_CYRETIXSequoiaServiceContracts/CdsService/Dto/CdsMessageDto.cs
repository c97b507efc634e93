/*
 * Records one message exchanged for a declaration. It holds both a Guid key and a separate integer
 * message id, the local reference, type, action and creation date. Optional notification and
 * request payloads are attached, along with an optional link to a related message.
 */
using System;
using System.Runtime.Serialization;

using ProtoBuf;


namespace CYRETIX.Sequoia.Service.Contracts.CdsService.Dto
{
	[DataContract]
	[ProtoContract]
	public class CdsMessageDto
	{
		[DataMember(Order = 10)]
		[ProtoMember(10)]
		public Guid CdsMessageId { get; set; }

		/// <summary>
		/// An integer distinct from the Guid CdsMessageId above; the two are separate members and
		/// nothing here keeps them in step.
		/// </summary>
		[DataMember(Order = 20)]
		[ProtoMember(20)]
		public int MessageId { get; set; }

		[DataMember(Order = 30)]
		[ProtoMember(30)]
		public string LocalReferenceNumber { get; set; }

		[DataMember(Order = 40)]
		[ProtoMember(40)]
		public string MessageType { get; set; }

		[DataMember(Order = 50)]
		[ProtoMember(50)]
		public string MessageAction { get; set; }

		/// <summary>
		/// Non-nullable, so an unset value is DateTime.MinValue.
		/// </summary>
		[DataMember(Order = 60)]
		[ProtoMember(60)]
		public DateTime CreationDate { get; set; }

		[DataMember(Order = 70)]
		[ProtoMember(70)]
		public CdsMessageNotificationDto Notification { get; set; }

		[DataMember(Order = 80)]
		[ProtoMember(80)]
		public CdsMessageRequestDto Request { get; set; }

		/// <summary>
		/// Nullable Guid: null means no linked message, which is different from Guid.Empty.
		/// </summary>
		[DataMember(Order = 90)]
		[ProtoMember(90)]
		public Guid? HeliosMessageId { get; set; }
	}
}
