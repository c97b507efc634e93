/*
 * Holds one additional-information statement from a notification: its code, description, type
 * code, limit time and an optional nested result.
 */
using System;
using System.Runtime.Serialization;

using ProtoBuf;


namespace CYRETIX.Sequoia.Service.Contracts.CdsService.Dto
{
	[DataContract]
	[ProtoContract]
	public class CdsNotificationMessageAdditionalInformationDto
	{
		[DataMember(Order = 10)]
		[ProtoMember(10)]
		public Guid CdsNotificationMessageAdditionalInformationId { get; set; }

		[DataMember(Order = 20)]
		[ProtoMember(20)]
		public string StatementCode { get; set; }

		[DataMember(Order = 30)]
		[ProtoMember(30)]
		public string StatementDescription { get; set; }

		/// <summary>
		/// A plain DateTime, so when no limit is given the value is DateTime.MinValue and not null.
		/// </summary>
		[DataMember(Order = 40)]
		[ProtoMember(40)]
		public DateTime LimitDateTime { get; set; }

		[DataMember(Order = 50)]
		[ProtoMember(50)]
		public string StatementTypeCode { get; set; }

		/// <summary>
		/// Links into the self-nesting result chain of
		/// CdsMessageNotificationAdditionalInformationResultDto; null when no result is attached.
		/// </summary>
		[DataMember(Order = 60)]
		[ProtoMember(60)]
		public CdsMessageNotificationAdditionalInformationResultDto AdditionalInformationResult { get; set; }
	}
}
