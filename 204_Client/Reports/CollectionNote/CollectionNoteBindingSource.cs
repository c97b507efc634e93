/*
 * Holds the values of one collection note as a plain set of auto-properties, with no logic,
 * validation or derived values. Every member defaults to null until a caller assigns it.
 */
using System;
using System.Drawing;

namespace CYRETIX.Sequoia.Client.Transportation.Reports.CollectionNote
{
    public class CollectionNoteBindingSource
    {
        public string CollectionAddress { get; set; }

        public string CollectionNoteNumber { get; set; }
        /// <summary>
        /// Kept as text rather than a DateTime, so any formatting has to happen before assignment,
        /// and nothing here parses or checks it.
        /// </summary>
        public String CollectionDateTime { get; set; }
        public string YourReference { get; set; }
        public string OurReference { get; set; }
        public string GoodsDescription { get; set; }
        public string PackagesAndMarks { get; set; }
        /// <summary>
        /// Nullable so that an unset count or weight stays null rather than reading as zero.
        /// </summary>
        public int? NumberOfPackages { get; set; }
        public decimal? GrossWeight { get; set; }
        public string Origin { set; get; }
        public string Destination { set; get; }
        public string Master { set; get; }
        public string House { set; get; }
        public string SplitRef { set; get; }
        public string TransportDetails { set; get; }
        public string ShipperDetail { set; get; }
        public string OtherInformation { set; get; }
        public string ConsigneeDetails { set; get; }
        public string TransportCompany { set; get; }
        public string VehicleRegistration { set; get; }
        public string PersonCollecting { set; get; }
        public string DriverIdentifier { set; get; }

        /// <summary>
        /// The images are held by reference, and this class never disposes them.
        /// </summary>
        public Bitmap DriverImage { set; get; }
        public Bitmap HeaderImage { set; get; }
        public Bitmap FooterImage { set; get; }
    }
}
