/*
 * Summarises a declaration for linking it to a job: its id, the importer, exporter and consignee
 * parties, a package count and a goods description.
 */
using System;
using System.Runtime.Serialization;

using ProtoBuf;


namespace CYRETIX.Sequoia.Service.Contracts.CdsService.Dto
{
	[DataContract]
	[ProtoContract]
	public class JobAssociationInformationDto
	{
		[DataMember(Order = 10)]
		[ProtoMember(10)]
		public Guid CdsDeclarationId { get; set; }

		[DataMember(Order = 20)]
		[ProtoMember(20)]
		public CdsDeclarationPartyDto Importer { get; set; }

		[DataMember(Order = 30)]
		[ProtoMember(30)]
		public CdsDeclarationPartyDto Exporter { get; set; }

		/// <summary>
		/// Number 35 places the consignee between the exporter (30) and the package count (40) in
		/// DataContract order.
		/// </summary>
		[DataMember(Order = 35)]
		[ProtoMember(35)]
		public CdsDeclarationPartyDto Consignee { get; set; }

		/// <summary>
		/// Nullable count: null means not known, which is different from zero packages.
		/// </summary>
		[DataMember(Order = 40)]
		[ProtoMember(40)]
		public int? Packages { get; set; }

		[DataMember(Order = 50)]
		[ProtoMember(50)]
		public string GoodsDescription { get; set; }
	}
}
