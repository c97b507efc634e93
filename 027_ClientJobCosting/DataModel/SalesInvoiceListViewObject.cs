/*
 * Flat sales-invoice row that satisfies ISalesInvoiceListItem for list views. The stored
 * properties are plain values; TransportDetailsDisplay is computed from the transport fields each
 * time it is read.
 */
using System;
using CYRETIX.Sequoia.Client.Data.Contracts.Domain.ListItems;
using System.Text;

namespace CYRETIX.Sequoia.Client.JobCosting.DataModel
{
	public class SalesInvoiceListViewObject : ISalesInvoiceListItem
	{
		/// <summary>
		/// The key has no storage of its own, so changing SalesInvoiceId changes PrimaryKey too.
		/// </summary>
		public Guid PrimaryKey { get { return SalesInvoiceId; } }
		public Guid SalesInvoiceId { get; set; }
		public Guid JobCostingHeaderId { get; set; }
		public Guid StatusId { get; set; }
		public string State { get; set; }
		public string Type { get; set; }
		public string ModeOfTransport { get; set; }
		public string InvoiceCreditNoteNumber { get; set; }
		public string Invoicee { get; set; }
		public string AccountCode { get; set; }
		public string YourReference { get; set; }
		public string Reference { get; set; }
		public string Shipper { get; set; }
		public string Consignee { get; set; }
		public int? NumberOfPieces { get; set; }
		public double? GrossWeight { get; set; }
		public double? ChargeableWeight { get; set; }
		public string Master { get; set; }
		public string House { get; set; }
		public string SplitReference { get; set; }
		public string OceanVesselName { get; set; }
		public string AirCarrierCode { get; set; }
		public string TransportIdentity { get; set; }
		public DateTime? ShipmentDate { get; set; }
		public decimal NetAmount { get; set; }
		public decimal VatAmount { get; set; }
		public decimal InvoiceTotal { get; set; }
		public DateTime CreatedOn { get; set; }
		public string CreatedBy { get; set; }
		public DateTime? ModifiedOn { get; set; }
		public string ModifiedBy { get; set; }
		public DateTime? AuthorisedOn { get; set; }
		public string AuthorisedBy { get; set; }
		public DateTime? GeneratedOn { get; set; }
		public bool IsDeleted { get; set; }

		/// <summary>
		/// Nothing is cached, so each read reflects the current vessel, carrier, identity and date
		/// values.
		/// </summary>
		public string TransportDetailsDisplay
		{ 
			get
			{
			    return FormatTransportDetails();
			}
		}

		public string Currency { get; set; }

		/// <summary>
		/// Builds the text in a fixed order: vessel, carrier, identity, date. Identity and date get
		/// a leading space only when text already precedes them. For example, vessel "Ever Star",
		/// identity "V12" and a date give "Ever Star V12" followed by the short date. With all four
		/// fields empty the result is an empty string.
		/// </summary>
		private string FormatTransportDetails()
		{
			var output = new StringBuilder();

			if (!string.IsNullOrEmpty(OceanVesselName))
			{
				output.Append(OceanVesselName);
			}

			// The carrier code is appended straight after any vessel name, with no separator.
			if (!string.IsNullOrEmpty(AirCarrierCode))
			{
				output.Append(AirCarrierCode);
			}

			if (!string.IsNullOrEmpty(TransportIdentity))
			{
				output.Append(output.Length > 0 ? string.Format(" {0}", TransportIdentity) : TransportIdentity);
			}

			if (ShipmentDate.HasValue)
			{
				// Format "d" is the short date pattern of the current culture, so the text differs
				// between locales.
				output.Append(output.Length > 0
					? string.Format(" {0}", ShipmentDate.Value.ToString("d"))
					: ShipmentDate.Value.ToString("d"));
			}

			return output.ToString();
		}
	}
}
