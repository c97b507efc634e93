/*
 * Holds the shipment section referenced by JobReportData.ShipmentDataSource. Its counts, weight
 * and dates are nullable, so an unknown value stays absent instead of becoming zero or
 * DateTime.MinValue. Origin, Destination, Packages, GrossWeight and GoodsDescription share names
 * with JobReportData members but are stored separately.
 */
namespace CYRETIX.Sequoia.Common.Domain.Reports
{
    using System;

    public class JobReportShipmentData
    {
        public string ShipmentReference { get; set; }

        public string ShipmentCategory { get; set; }

        public string Master { get; set; }

        public string House { get; set; }

        public string Carrier { get; set; }

        public string FlightVoyage { get; set; }

        public DateTime? ShipmentDate { get; set; }

        public string Vessel { get; set; }

        public string MasterUcr { get; set; }

        public string Origin { get; set; }

        public string Destination { get; set; }

        public int? Packages { get; set; }

        public decimal? GrossWeight { get; set; }

        public string GoodsDescription { get; set; }

        public DateTime? MasterUcrCloseDateTime { get; set; }

        public string TrailerNumber { get; set; }
    }
}
