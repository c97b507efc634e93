/*
 * Request to build a new CDS declaration of a given internal declaration type from a list of
 * related entity identifiers.
 */
namespace CYRETIX.Sequoia.Service.Contracts.CdsDeclarationBuilderService.DataContracts
{
	using System.Collections.Generic;
	using System.Runtime.Serialization;
	using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
	using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
	using ProtoBuf;

	[ProtoContract]
	[DataContract]
	public class BuildNewCdsDeclarationRequest
	{
		/// <summary>
		/// RelatedEntities starts as an empty list, so callers can add identifiers straight away
		/// without creating the list first.
		/// </summary>
		public BuildNewCdsDeclarationRequest()
		{
			this.RelatedEntities = new List<EntityIdentifierDto>();
		}

		[ProtoMember(10)]
		[DataMember]
		public CdsInternalDeclarationTypeLookupDto DeclarationType { get; set; }

		[ProtoMember(20)]
		[DataMember]
		public IList<EntityIdentifierDto> RelatedEntities { get; set; }

	}
}
