/*
 * Flattens one JobReportShipmentData record into strings for the shipment section of a job report.
 * Optional dates and numbers become empty strings when absent, and the trailer number stands in
 * for the vessel when none is given.
 */
using CYRETIX.Sequoia.Common.Domain.Reports;

namespace CYRETIX.Sequoia.Reporting.Reports.JobEditorReport
{
    public class ShipmentSubReportDataSource
    {
        public string ShipmentReference { get; set; }
        public string ShipmentCategory { get; set; }
        public string Master { get; set; }
        public string House { get; set; }
        public string MasterUcr { get; set; }
        public string Packages { get; set; }
        public string GrossWeight { get; set; }
        public string GoodsDescription { get; set; }
        public string Destination { get; set; }
        public string Origin { get; set; }
        public string Carrier { get; set; }
        public string Voyage { get; set; }
        public string Vessel { get; set; }
        public string ShipmentDate { get; set; }
        public string MucrClose { get; set; }

        public void MapDataSourceProperties(JobReportShipmentData data)
        {
            Destination = data.Destination;
            Origin = data.Origin;
            Carrier = data.Carrier;
            Voyage = data.FlightVoyage;
            // A null or empty Vessel shows TrailerNumber instead, so road shipments fill the same
            // field that JobReportDataSource captions "Trailer No.".
            Vessel = string.IsNullOrEmpty(data.Vessel) ? data.TrailerNumber : data.Vessel;
            // The shipment date is shown without a time, while the master UCR close below keeps
            // hours and minutes; a null value gives an empty string.
            ShipmentDate = data.ShipmentDate?.ToString("dd/MM/yyyy") ?? string.Empty;
            MucrClose = data.MasterUcrCloseDateTime?.ToString("dd/MM/yyyy HH:mm") ?? string.Empty;
            ShipmentReference = data.ShipmentReference;
            ShipmentCategory = data.ShipmentCategory;
            Master = data.Master;
            House = data.House;
            MasterUcr = data.MasterUcr;
            Packages = data.Packages?.ToString() ?? string.Empty;
            GrossWeight = data.GrossWeight?.ToString() ?? string.Empty;
            GoodsDescription = data.GoodsDescription;
        }
    }
}
