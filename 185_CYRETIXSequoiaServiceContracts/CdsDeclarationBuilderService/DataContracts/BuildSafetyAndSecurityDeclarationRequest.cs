/*
 * Request to build a safety and security declaration from related entity identifiers; it has no
 * constructor, so the list stays null until a caller sets it.
 */
namespace CYRETIX.Sequoia.Service.Contracts.CdsDeclarationBuilderService.DataContracts
{
	using System.Collections.Generic;
	using System.Runtime.Serialization;
	using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
	using ProtoBuf;

	[ProtoContract]
	[DataContract]
	public class BuildSafetyAndSecurityDeclarationRequest
	{
		[ProtoMember(10)]
		[DataMember]
		public IList<EntityIdentifierDto> RelatedEntities { get; set; }
	}
}
