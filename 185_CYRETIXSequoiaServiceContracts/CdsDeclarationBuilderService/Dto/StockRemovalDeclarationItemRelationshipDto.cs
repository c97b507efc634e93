/*
 * Links one item of a declaration, located by its local reference number and item number, to the
 * Guids of the stock removals that item covers.
 */
namespace CYRETIX.Sequoia.Service.Contracts.CdsDeclarationBuilderService.Dto
{
	using System;
	using System.Collections.Generic;
	using System.Runtime.Serialization;
	using ProtoBuf;

	[ProtoContract]
	[DataContract]
	public class StockRemovalDeclarationItemRelationshipDto
	{
		public StockRemovalDeclarationItemRelationshipDto()
		{
			// AssociatedRemovalIds starts empty so removal Guids can be added one at a time as
			// they are matched to the item.
			this.AssociatedRemovalIds = new List<Guid>();
		}

		[ProtoMember(10)]
		[DataMember]
		public string LocalReferenceNumber { get; set; }
		[ProtoMember(20)]
		[DataMember]
		public int DeclarationItemNumber { get; set; }
		[ProtoMember(30)]
		[DataMember]
		public IList<Guid> AssociatedRemovalIds { get; set; }
	}
}
