/*
 * Regulated agent entry tied to a parent entity through EntityIdentifierDto. It holds a category
 * lookup, a country string, an identity string, an expiry date and an integer display order.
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
	public class RegulatedAgentDto
	{
		[DataMember]
		[ProtoMember(10)]
		public Guid RegulatedAgentId { get; set; }

		[DataMember]
		[ProtoMember(20)]
		public EntityIdentifierDto Parent { get; set; }

		[DataMember]
		[ProtoMember(30)]
		public CsdRegulatedEntityCategoryLookupDto RegulatedEntityCategory { get; set; }

		[DataMember]
		[ProtoMember(40)]
		public string Country { get; set; }

		/// <summary>
		/// Tags jump from 40 to 60, and any new member must use a number not already listed, since
		/// tags are the protobuf wire keys.
		/// </summary>
		[DataMember]
		[ProtoMember(60)]
		public string Identity { get; set; }

		/// <summary>
		/// ExpiryDate is not nullable, so an unset value is DateTime.MinValue rather than null.
		/// </summary>
		[DataMember]
		[ProtoMember(70)]
		public DateTime ExpiryDate { get; set; }

		[DataMember]
		[ProtoMember(80)]
		public int DisplayOrder { get; set; }
	}
}
