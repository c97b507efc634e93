/*
 * Holds one freight status entry: a code with its time, a piece count, an optional weight and
 * text, serialized in both WCF and protobuf-net formats.
 */
using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
using ProtoBuf;
using System;
using System.Runtime.Serialization;

namespace CYRETIX.Sequoia.Service.Contracts.TransportationService.Dto
{
	[DataContract]
	[ProtoContract]
	public class FreightStatusUpdateDetailDto
	{
		#region Public Properties
		[DataMember]
		[ProtoMember(10)]
		public string Code { get; set; }

		[DataMember]
		[ProtoMember(20)]
		public DateTime UpdateTime { get; set; }

		[DataMember]
		[ProtoMember(30)]
		public int Pieces { get; set; }

		/// <summary>
		/// Weight is a nullable decimal, so a missing weight stays distinct from zero. Pieces, by
		/// contrast, reads as 0 when not sent.
		/// </summary>
		[DataMember]
		[ProtoMember(40)]
		public decimal? Weight { get; set; }

		[DataMember]
		[ProtoMember(50)]
		public string Description { get; set; }
		#endregion Public Properties
	}
}
