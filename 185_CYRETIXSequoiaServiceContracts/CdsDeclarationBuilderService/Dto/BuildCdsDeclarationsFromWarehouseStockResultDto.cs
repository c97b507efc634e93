/*
 * Result of building CDS declarations from warehouse stock: the declarations, any build errors and
 * item-to-removal relationships, shaped like the service response but naming the last list
 * StockRemovalDeclarationItemRelationship.
 */
namespace CYRETIX.Sequoia.Service.Contracts.CdsDeclarationBuilderService.Dto
{
	using System.Collections.Generic;
	using System.Runtime.Serialization;
	using CYRETIX.Sequoia.Service.Contracts.CdsService.Dto;
	using ProtoBuf;

	[ProtoContract]
	[DataContract]
	public class BuildCdsDeclarationsFromWarehouseStockResultDto
	{
		/// <summary>
		/// Each list starts empty, so a result in which nothing was built still enumerates without
		/// null checks.
		/// </summary>
		public BuildCdsDeclarationsFromWarehouseStockResultDto()
		{
			this.CdsDeclarations = new List<CdsDeclarationDto>();
			this.BuildErrors = new List<string>();
			this.StockRemovalDeclarationItemRelationship = new List<StockRemovalDeclarationItemRelationshipDto>();
		}

		[ProtoMember(10)]
		[DataMember]
		public IList<CdsDeclarationDto> CdsDeclarations { get; set; }

		[ProtoMember(20)]
		[DataMember]
		public IList<string> BuildErrors { get; set; }

		[ProtoMember(30)]
		[DataMember]
		public IList<StockRemovalDeclarationItemRelationshipDto> StockRemovalDeclarationItemRelationship { get; set; }
	}
}
