/*
 * Request for one page of safety and security find results, using the query plus an optional
 * NextPageToken taken from a previous page response.
 */
namespace CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts.SafetyAndSecurity
{
	using System;
	using System.Runtime.Serialization;
	using CYRETIX.Sequoia.Service.Contracts.CommonDto.Dto;
	using ProtoBuf;

	[ProtoContract]
	[DataContract]
	public class GetSafetyAndSecurityFindPageRequest
	{
		[ProtoMember(10)]
		[DataMember]
		public SequoiaQueryDto Query { get; set; }
		[ProtoMember(20)]
		[DataMember]
		public Guid? NextPageToken { get; set; }
	}
}
