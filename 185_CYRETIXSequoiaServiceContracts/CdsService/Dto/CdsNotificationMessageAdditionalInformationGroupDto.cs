/*
 * Bundles several additional-information statements into one group;
 * CdsNotificationMessageErrorsDto holds a list of these groups.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

using ProtoBuf;


namespace CYRETIX.Sequoia.Service.Contracts.CdsService.Dto
{
	[DataContract]
	[ProtoContract]
	public class CdsNotificationMessageAdditionalInformationGroupDto
	{
		[DataMember(Order = 10)]
		[ProtoMember(10)]
		public Guid CdsNotificationMessageAdditionalInformationGroupId { get; set; }

		[DataMember(Order = 20)]
		[ProtoMember(20)]
		public IList<CdsNotificationMessageAdditionalInformationDto> AdditionalInformation { get; set; }

		/// <summary>
		/// Creates an empty statement list so a group built in code can be filled at once; for
		/// protobuf-net an empty list and an absent one serialize identically.
		/// </summary>
		public CdsNotificationMessageAdditionalInformationGroupDto()
		{
			AdditionalInformation = new List<CdsNotificationMessageAdditionalInformationDto>();
		}
	}
}
