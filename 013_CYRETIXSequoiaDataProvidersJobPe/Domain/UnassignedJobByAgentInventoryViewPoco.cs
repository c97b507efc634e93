/*
 * Maps one row of the unassigned jobs by agent inventory view: a job header ID and reference, plus
 * customer, origin, destination, package count and party names.
 */
namespace CYRETIX.Sequoia.DataProviders.Job.PetaPoco.Domain
{
	using System;

	using global::PetaPoco;

	[TableName("[Job].[UnassignedJobsByAgentInventoryView]")]
	[PrimaryKey("JobHeaderID", autoIncrement = false)]
	public class UnassignedJobByAgentInventoryViewPoco
	{
		[Column("JobHeaderID")]
		public Guid JobHeaderId { get; set; }

		[Column("JobReference")]
		public string JobReference { get; set; }

		[Column("Customer")]
		public string Customer { get; set; }

		[Column("Origin")]
		public string Origin { get; set; }

		[Column("Destination")]
		public string Destination { get; set; }

		/// <summary>
		/// Packages is nullable, so a NULL package count reads as null rather than zero.
		/// </summary>
		[Column("Packages")]
		public int? Packages { get; set; }
		
		[Column("Consignor")]
		public string Consignor { get; set; }
		
		[Column("Consignee")]
		public string Consignee { get; set; }
	}
}
