/*
 * Request to list safety and security declarations matching the given query DTO.
 */
namespace CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts.SafetyAndSecurity
{
	using System.Runtime.Serialization;
	using CYRETIX.Sequoia.Service.Contracts.CommonDto.Dto;
	using ProtoBuf;

	[ProtoContract]
	[DataContract]
	public class GetSafetyAndSecurityDeclarationsRequest
	{
		[ProtoMember(10)]
		[DataMember]
		public SequoiaQueryDto Query { get; set; }
	}
}
