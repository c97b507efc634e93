/*
 * Reply to a build-new-declaration call, wrapping the built CDS declaration and its build errors
 * in one DTO under protobuf tag 10.
 */
namespace CYRETIX.Sequoia.Service.Contracts.CdsDeclarationBuilderService.DataContracts
{
	using System.Runtime.Serialization;
	using CYRETIX.Sequoia.Service.Contracts.CdsDeclarationBuilderService.Dto;
	using ProtoBuf;

	[ProtoContract]
	[DataContract]
	public class BuildNewCdsDeclarationResponse
	{
		[ProtoMember(10)]
		[DataMember]
		public BuildCdsDeclarationResponseDto BuildCdsDeclarationInformation { get; set; }
	}
}
