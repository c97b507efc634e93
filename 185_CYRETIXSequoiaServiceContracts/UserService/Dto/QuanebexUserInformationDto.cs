/*
 * Wire contract for a user's Quanebex settings; the mapper turns UserId into the entity Id and
 * turns UserName into a nested user information entity rather than a flat field.
 */
using ProtoBuf;
using System;
using System.Runtime.Serialization;

namespace CYRETIX.Sequoia.Service.Contracts.UserService.Dto
{
	[DataContract]
	[ProtoContract]
	public class QuanebexUserInformationDto
	{
		[DataMember]
		[ProtoMember(10)]
		public Guid UserId { get; set; }

		[DataMember]
		[ProtoMember(20)]
		public string UserName { get; set; }

		[DataMember]
		[ProtoMember(30)]
		public string PrintClientName { get; set; }

		[DataMember]
		[ProtoMember(40)]
		public string UserRole { get; set; }

		[DataMember]
		[ProtoMember(50)]
		public bool ShouldAutoPrintReleaseNote { get; set; }
	}
}
