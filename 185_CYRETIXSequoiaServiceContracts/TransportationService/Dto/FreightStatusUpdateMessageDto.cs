/*
 * Carries one freight status update message together with the air waybill and route it concerns.
 * It names its owning entity both as an EntityIdentifierDto in Parent and as a separate
 * ParentEntityType string.
 */
using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
using ProtoBuf;
using System;
using System.Runtime.Serialization;

namespace CYRETIX.Sequoia.Service.Contracts.TransportationService.Dto
{
	[DataContract]
	[ProtoContract]
	public class FreightStatusUpdateMessageDto
	{
		#region Public Properties
		[DataMember]
		[ProtoMember(10)]
		public Guid FreightStatusUpdateId { get; set; }

		[DataMember]
		[ProtoMember(20)]
		public EntityIdentifierDto Parent { get; set; }

		[DataMember]
		[ProtoMember(30)]
		public string ParentEntityType { get; set; }

		[DataMember]
		[ProtoMember(40)]
		public string AirWaybillPrefix { get; set; }

		[DataMember]
		[ProtoMember(50)]
		public string AirWaybillMaster { get; set; }

		[DataMember]
		[ProtoMember(60)]
		public string Origin { get; set; }

		[DataMember]
		[ProtoMember(70)]
		public string Destination { get; set; }

		/// <summary>
		/// MessageContent is held as a single string with no parsing here. MessageId is a
		/// non-nullable int, so an unset id arrives as 0.
		/// </summary>
		[DataMember]
		[ProtoMember(80)]
		public string MessageContent { get; set; }

		[DataMember]
		[ProtoMember(90)]
		public int MessageId { get; set; }
		#endregion Public Properties
	}
}
