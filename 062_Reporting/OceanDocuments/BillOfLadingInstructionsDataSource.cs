/*
 * Carries the values for one bill of lading instructions document as plain auto-properties with no
 * logic, checks or defaults, so whatever a caller assigns is exactly what is read back.
 */
using System;
using System.Drawing;

namespace CYRETIX.Sequoia.Reporting.Reports.OceanDocuments
{
	/// <summary>
	/// Marked serializable so instances can pass through .NET runtime serialization.
	/// </summary>
	[Serializable]
	public class BillOfLadingInstructionsDataSource
	{
		public string BillOfLadingNumber { get; set; }
		public string ShipperNameAndAddress { get; set; }
		public string ConsigneeNameAndAddress { get; set; }
		public string NotifyPartyNameAndAddress { get; set; }
		public string CustomsReference { get; set; }
		public string ShippersReference { get; set; }
		public string ForwardersReference { get; set; }
		public string PlaceOfReceipt { get; set; }
		public string OceanVessel { get; set; }
		public string PortOfLoading { get; set; }
		public string PortOfDischarge { get; set; }
		public string PlaceOfDelivery { get; set; }
		public string ShippingInformation { get; set; }
		/// <summary>
		/// Nullable, so a missing amount stays distinct from zero; the date and count below work
		/// the same way.
		/// </summary>
		public decimal? FreightAmount { get; set; }
		public string FreightPayableAt { get; set; }
		public string PlaceOfIssue { get; set; }
		public DateTime? DateOfIssue { get; set; }
		public string DeliveryInstructions { get; set; }
		public string DocumentTypeDescription { get; set; }
		/// <summary>
		/// Two independent flags that the class never ties together, so both, one or neither may be
		/// true.
		/// </summary>
		public bool CargoInsuranceCovered { get; set; }
		public bool CargoInsuranceNotCovered { get; set; }
		public string CargoInsuranceDescription { get; set; }
		public ReportPrintType ReportPrintType { get; set; }
		public int? NumberOfBillsOfLading { get; set; }
		public Bitmap MainHouseBillOfLadingLogo { get; set; }
		public Bitmap AdditionalHouseBillOfLadingLogo { get; set; }
	}
}
