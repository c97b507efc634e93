/*
 * Request to build CDS declarations from one warehouse stock record, with the badge lookup,
 * internal declaration type and customs warehouse authorisation that apply.
 */
namespace CYRETIX.Sequoia.Service.Contracts.CdsDeclarationBuilderService.DataContracts
{
	using System.Runtime.Serialization;
	using CYRETIX.Sequoia.Service.Contracts.ConfigurationService.Dto;
	using CYRETIX.Sequoia.Service.Contracts.CustomsWarehousingService.Dto;
	using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
	using ProtoBuf;

	[ProtoContract]
	[DataContract]
	public class BuildCdsDeclarationsFromWarehouseStockRequest
	{
		/// <summary>
		/// Tags 10 to 40 identify these members on the wire, so renumbering one breaks exchange
		/// with peers built against these numbers.
		/// </summary>
		[ProtoMember(10)]
		[DataMember]
		public BadgeLookupDto BadgeLookup { get; set; }
		[ProtoMember(20)]
		[DataMember]
		public CdsInternalDeclarationTypeLookupDto InternalDeclarationType { get; set; }
		[ProtoMember(30)]
		[DataMember]
		public StockRecordDto StockRecord { get; set; }
		[ProtoMember(40)]
		[DataMember]
		public CustomsWarehouseAuthorisationDto WarehouseAuthorisation { get; set; }
	}
}
