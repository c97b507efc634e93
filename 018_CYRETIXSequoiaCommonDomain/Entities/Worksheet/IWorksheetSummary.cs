namespace CYRETIX.Sequoia.Common.Domain.Entities.Worksheet
{
	using System;

	public interface IWorksheetSummary : ISequoiaEntity, IUniqueIdentifier
	{
		/// <summary>
		/// Gets or sets the worksheet header id.
		/// </summary>
		/// <value>
		/// The worksheet header id.
		/// </value>
		Guid WorksheetHeaderId { get; set; }

		/// <summary>
		/// Gets or sets a value indicating whether this <see cref="WorksheetSummary"/> is used.
		/// </summary>
		/// <value>
		///   <c>true</c> if used; otherwise, <c>false</c>.
		/// </value>
		bool Used { get; set; }

		/// <summary>
		/// Gets or sets the type of the worksheet.
		/// </summary>
		/// <value>
		/// The type of the worksheet.
		/// </value>
		string WorksheetType { get; set; }

		/// <summary>
		/// Gets or sets the worksheet reference.
		/// </summary>
		/// <value>
		/// The worksheet reference.
		/// </value>
		string WorksheetReference { get; set; }

		/// <summary>
		/// Gets or sets the code of the customer.
		/// </summary>
		/// <value>
		/// The code of the customer.
		/// </value>
		string CustomerShortCode { get; set; }

		/// <summary>
		/// Gets or sets the name of the customer.
		/// </summary>
		/// <value>
		/// The name of the customer.
		/// </value>
		string CustomerName { get; set; }

		/// <summary>
		/// Gets or sets the invoice number.
		/// </summary>
		/// <value>
		/// The invoice number.
		/// </value>
		string InvoiceNumber { get; set; }

		/// <summary>
		/// Gets or sets the purchase order number.
		/// </summary>
		/// <value>
		/// The purchase order number.
		/// </value>
		string PurchaseOrderNumber { get; set; }

		/// <summary>
		/// Gets or sets the shipment date.
		/// </summary>
		/// <value>
		/// The shipment date.
		/// </value>
		DateTime? ShipmentDate { get; set; }

		/// <summary>
		/// Gets or sets the shipment master.
		/// </summary>
		/// <value>
		/// The shipment master.
		/// </value>
		string ShipmentMaster { get; set; }

		/// <summary>
		/// Gets or sets the shipment house.
		/// </summary>
		/// <value>
		/// The shipment house.
		/// </value>
		string ShipmentHouse { get; set; }

		/// <summary>
		/// Gets or sets the transport identifier.
		/// </summary>
		/// <value>
		/// The transport identifier.
		/// </value>
		string TransportIdentifier { get; set; }

		/// <summary>
		/// Gets or sets the incoterm.
		/// </summary>
		/// <value>
		/// The incoterm.
		/// </value>
		string IncoTerm { get; set; }

		/// <summary>
		/// Gets or sets the incoterm location.
		/// </summary>
		/// <value>
		/// The incoterm location.
		/// </value>
		string IncoTermLocation { get; set; }

		string CreatedBy { get; set; }
		DateTime CreatedOn { get; set; }
		string ModifiedBy { get; set; }
		DateTime ModifiedOn { get; set;}
	}
}
