/*
 * Screening method entry for a parent entity. It holds a chosen CsdScreeningMethodLookupDto, a
 * free-text OtherScreeningMethod and an integer display order.
 */
using System;
using System.ServiceModel;
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.TransportationService.Dto
{
	[DataContract]
	[ProtoContract]
	public class ScreeningMethodDto
	{
		[DataMember]
		[ProtoMember(10)]
		public Guid ScreeningMethodId { get; set; }

		/// <summary>
		/// Parent links this entry to its owner through EntityIdentifierDto, the same shape
		/// RegulatedAgentDto uses.
		/// </summary>
		[DataMember]
		[ProtoMember(20)]
		public EntityIdentifierDto Parent { get; set; }

		[DataMember]
		[ProtoMember(30)]
		public CsdScreeningMethodLookupDto ScreeningMethodLookup { get; set; }

		[DataMember]
		[ProtoMember(40)]
		public string OtherScreeningMethod { get; set; }

		/// <summary>
		/// DisplayOrder is a plain int, so an unset value reads as 0.
		/// </summary>
		[DataMember]
		[ProtoMember(50)]
		public int DisplayOrder { get; set; }
	}
}
