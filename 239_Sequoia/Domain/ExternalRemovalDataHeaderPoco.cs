/*
 * Maps a row of CustomsWarehouse.ExternalRemovalDataHeader. The row records a data file's number
 * and name and links them to a depositor, a warehouse authorisation and a site.
 * ExternalRemovalDataRowPoco rows refer back to it through ExternalRemovalDataHeaderId.
 */
using PetaPoco;
using System;

namespace CYRETIX.Sequoia.DataProviders.CustomsWarehousing.PetaPoco.Domain
{
	[TableName("[CustomsWarehouse].[ExternalRemovalDataHeader]"), PrimaryKey("ExternalRemovalDataHeaderID", autoIncrement = false)]
	public class ExternalRemovalDataHeaderPoco
	{
		[Column("ExternalRemovalDataHeaderID")]
		public Guid ExternalRemovalDataHeaderId { get; set; }

		[Column("DepositorID")]
		public Guid DepositorId { get; set; }

		[Column("WarehouseAuthorisationID")]
		public Guid WarehouseAuthorisationId { get; set; }

		[Column("WarehouseSiteID")]
		public Guid WarehouseSiteId { get; set; }

		[Column("DataFileNumber")]
		public string DataFileNumber { get; set; }

		[Column("DataFileName")]
		public string DataFileName { get; set; }

		/// <summary>
		/// IsDeleted is a stored flag; the mapping applies no filter on it, so any query must test
		/// it itself.
		/// </summary>
		[Column("IsDeleted")]
		public bool IsDeleted { get; set; }

		[Column("CreatedBy")]
		public Guid CreatedBy { get; set; }

		[Column("CreatedOn")]
		public DateTime CreatedOn { get; set; }
	}
}
