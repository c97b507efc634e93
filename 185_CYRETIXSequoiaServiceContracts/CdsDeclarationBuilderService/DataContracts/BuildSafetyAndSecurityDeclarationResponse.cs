/*
 * Reply to a safety and security build call, returning the built declaration together with
 * identifiers of the CDS declaration and the job it is associated with.
 */
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.CdsService.Dto.SafetyAndSecurity;
using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.CdsDeclarationBuilderService.DataContracts
{
	[ProtoContract]
	[DataContract]
	public class BuildSafetyAndSecurityDeclarationResponse
	{
		[ProtoMember(10)]
		[DataMember]
		public SafetyAndSecurityDeclarationDto SafetyAndSecurityDeclaration { get; set; }

		[ProtoMember(20)]
		[DataMember]
		public EntityIdentifierDto AssociatedCdsDeclarationIdentifier { get; set; }

		[ProtoMember(30)]
		[DataMember]
		public EntityIdentifierDto AssociatedJobIdentifier { get; set; }
	}
}
