/*
 * Reply to a build-from-warehouse-stock call: the CDS declarations produced, any build error
 * messages, and records linking each declaration item to the stock removals it covers.
 */
namespace CYRETIX.Sequoia.Service.Contracts.CdsDeclarationBuilderService.DataContracts
{
	using System.Collections.Generic;
	using System.Runtime.Serialization;
	using CYRETIX.Sequoia.Service.Contracts.CdsDeclarationBuilderService.Dto;
	using CYRETIX.Sequoia.Service.Contracts.CdsService.Dto;
	using ProtoBuf;

	[ProtoContract]
	[DataContract]
	public class BuildCdsDeclarationsFromWarehouseStockResponse
	{
		/// <summary>
		/// All three lists start empty, so a newly created response never exposes null collections
		/// to code that enumerates or adds to them.
		/// </summary>
		public BuildCdsDeclarationsFromWarehouseStockResponse()
		{
			this.CdsDeclarations = new List<CdsDeclarationDto>();
			this.BuildErrors = new List<string>();
			this.DeclarationRemovalContext = new List<StockRemovalDeclarationItemRelationshipDto>();
		}

		[ProtoMember(10)]
		[DataMember]
		public IList<CdsDeclarationDto> CdsDeclarations { get; set; }

		[ProtoMember(20)]
		[DataMember]
		public IList<string> BuildErrors { get; set; }

		[ProtoMember(30)]
		[DataMember]
		public IList<StockRemovalDeclarationItemRelationshipDto> DeclarationRemovalContext { get; set; }
	}
}
