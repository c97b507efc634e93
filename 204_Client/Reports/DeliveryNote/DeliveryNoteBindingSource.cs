/*
 * Holds the values one delivery note report prints, as plain settable properties with no logic, so
 * a report can bind to them: address, references, goods, routing, transport and consignee details,
 * plus three bitmaps for the page artwork.
 */
using System.Drawing;

namespace CYRETIX.Sequoia.Client.Transportation.Reports.DeliveryNote
{
	public class DeliveryNoteBindingSource
	{
		public string DeliveryAddress { get; set; }
		public string DeliveryNoteNumber { get; set; }
		public string DeliveryDateTime { get; set; }
		public string YourReference { get; set; }
		public string OurReference { get; set; }
		public string GoodsDescription { get; set; }
		public string PackagesAndMarks { get; set; }
		/// <summary>
		/// Nullable so that an unknown package count stays empty rather than showing as zero.
		/// </summary>
		public int? NumberOfPackages { get; set; }
		/// <summary>
		/// Nullable for the same reason: an unknown weight stays empty instead of zero.
		/// </summary>
		public decimal? GrossWeight { get; set; }
		public string Origin { get; set; }
		public string Destination { get; set; }
		public string Master { get; set; }
		public string House { get; set; }
		public string SplitRef { get; set; }
		public string TransportDetails { get; set; }
		public string ShipperDetail { get; set; }
		public string OtherInformation { get; set; }
		public string ConsigneeDetails { get; set; }
		public string TransportCompany { get; set; }
		public string VehicleRegistration { get; set; }
		public string PersonDelivering { get; set; }
		public string DriverIdentifier { get; set; }
		public Bitmap HeaderImage { get; set; }
		public Bitmap FooterImage { get; set; }
		public Bitmap ExtraImage { get; set; }
	}
}
