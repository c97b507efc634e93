/*
 * A plain data carrier for one worksheet list row. It holds header, customer, invoice, shipment
 * and audit values as settable properties. The two constructors only decide where Id comes from;
 * every other property keeps its type default.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Entities.List;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.List
{
	public class WorksheetListItem : IWorksheetListItem
	{
		public Guid Id { get; set; }

		public Guid WorksheetHeaderId { get; set; }

		public string WorksheetType { get; set; }

		public string WorksheetReference { get; set; }

		public int WorksheetStatus { get; set; }

		public string CustomerShortCode { get; set; }

		public string CustomerName { get; set; }

		public string InvoiceNumber { get; set; }

		public string PurchaseOrderNumber { get; set; }

		public DateTime? ShipmentDate { get; set; }

		public string ShipmentMaster { get; set; }

		public string ShipmentHouse { get; set; }

		public bool IsDeleted { get; set; }

		public DateTime? Finalised { get; set; }

		public string TransportIdentifier { get; set; }

		public string SourceDataLocation { get; set; }

		public string IncoTerm { get; set; }

		public string IncoTermLocation { get; set; }

		public string CreatedBy { get; set; }

		public string ModifiedBy { get; set; }

		public DateTime CreatedOn { get; set; }

		public DateTime ModifiedOn { get; set; }

		public CYRETIX.Sequoia.Common.Domain.Entities.ISequoiaEntity Parent { get; set; }

		public bool Used { get; set; }

		/// <summary>
		/// Gives each item built this way a new random Guid from Guid.NewGuid.
		/// </summary>
		public WorksheetListItem()
		{
			Id = Guid.NewGuid();
		}

		/// <summary>
		/// Uses the supplied id as is, with no check. Every other property keeps its default, for
		/// example IsDeleted false and CreatedOn DateTime.MinValue.
		/// </summary>
		public WorksheetListItem(Guid id)
		{
			Id = id;
		}
	}
}
