/*
 * Models notification errors as a tree. Each node has identifying fields (item, name, code,
 * message, type, category) plus child nodes in Results and statement groups in
 * AdditionalInformationGroups. Both lists are created empty, so code walking the tree can recurse
 * until a node has no children.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

using ProtoBuf;


namespace CYRETIX.Sequoia.Service.Contracts.CdsService.Dto
{
	[DataContract]
	[ProtoContract]
	public class CdsNotificationMessageErrorsDto
	{
		[DataMember(Order = 10)]
		[ProtoMember(10)]
		public Guid CdsNotificationMessageErrorsId { get; set; }

		[DataMember(Order = 20)]
		[ProtoMember(20)]
		public IList<CdsNotificationMessageAdditionalInformationGroupDto> AdditionalInformationGroups { get; set; }

		/// <summary>
		/// Self-referencing list: each child is another error node, so depth is limited only by the
		/// data received.
		/// </summary>
		[DataMember(Order = 30)]
		[ProtoMember(30)]
		public IList<CdsNotificationMessageErrorsDto> Results { get; set; }

		[DataMember(Order = 40)]
		[ProtoMember(40)]
		public int Item { get; set; }

		[DataMember(Order = 50)]
		[ProtoMember(50)]
		public string Name { get; set; }

		[DataMember(Order = 60)]
		[ProtoMember(60)]
		public string Code { get; set; }

		[DataMember(Order = 70)]
		[ProtoMember(70)]
		public string Message { get; set; }

		[DataMember(Order = 80)]
		[ProtoMember(80)]
		public string Type { get; set; }

		[DataMember(Order = 90)]
		[ProtoMember(90)]
		public string Category { get; set; }


		/// <summary>
		/// Creates both child lists empty so a node built in code has no null collections;
		/// DataContractSerializer does not call this constructor, so deserialized nodes may still
		/// hold nulls.
		/// </summary>
		public CdsNotificationMessageErrorsDto()
		{
			Results = new List<CdsNotificationMessageErrorsDto>();
			AdditionalInformationGroups = new List<CdsNotificationMessageAdditionalInformationGroupDto>();
		}
	}
}
