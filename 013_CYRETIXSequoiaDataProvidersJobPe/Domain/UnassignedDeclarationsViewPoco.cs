/*
 * Maps one row of the unassigned declarations view for PetaPoco, carrying the declaration's
 * identity, party names, UCR references, customs status, entry route and item count.
 */
namespace CYRETIX.Sequoia.DataProviders.Job.PetaPoco.Domain
{
	using System;

	using global::PetaPoco;

	[TableName("[Job].[UnassignedDeclarationsView]")]
	[PrimaryKey("PrimaryKey", autoIncrement = false)]
	public class UnassignedDeclarationsViewPoco
	{
		[Column("DeclarationID")]
		public Guid DeclarationId { get; set; }

		[Column("DeclarationType")]
		public string DeclarationType { get; set; }

		/// <summary>
		/// Through these attributes, the view's Consignee and Consignor columns bind to properties
		/// that end in Name.
		/// </summary>
		[Column("Consignee")]
		public string ConsigneeName { get; set; }

		[Column("Consignor")]
		public string ConsignorName { get; set; }

		[Column("DeclarationUcr")]
		public string DeclarationUcr { get; set; }

		/// <summary>
		/// The view column is spelled DeclartionUcrPartNumber, and the property keeps the same
		/// spelling.
		/// </summary>
		[Column("DeclartionUcrPartNumber")]
		public string DeclartionUcrPartNumber { get; set; }

		[Column("MasterUcr")]
		public string MasterUcr { get; set; }

		[Column("TraderReference")]
		public string TraderReference { get; set; }

		[Column("CreatedOn")]
		public DateTime CreatedOn { get; set; }

		[Column("CustomsStatus")]
		public string CustomsStatus { get; set; }

		[Column("EntryRoute")]
		public string EntryRoute { get; set; }
		
		[Column("ItemCount")]
		public int ItemCount { get; set; }
	}
}
