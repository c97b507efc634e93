/*
 * Declares the header values of the Ads report plus its Consignment rows. Apart from Consignment,
 * every member is a string, so counts, totals and dates are held as text.
 */
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Reporting.Reports.Ads
{
    public interface IAdsHeaderTags
    {
        /// <summary>
        /// One dictionary per consignment row of the report.
        /// </summary>
        IList<IDictionary<string, object>> Consignment { get; set; }

        string MasterAwb { get; set; }

        string DatePrinted { get; set; }

        string ShipperName { get; set; }

        /// <summary>
        /// The shipper's address is split over five separate tags, and the consignee's address
        /// below is split the same way.
        /// </summary>
        string ShipperAddress1 { get; set; }

        string ShipperAddress2 { get; set; }

        string ShipperAddress3 { get; set; }

        string ShipperAddress4 { get; set; }

        string ShipperAddress5 { get; set; }
        
        string ConsigneeName { get; set; }

        string ConsigneeAddress1 { get; set; }

        string ConsigneeAddress2 { get; set; }

        string ConsigneeAddress3 { get; set; }

        string ConsigneeAddress4 { get; set; }

        string ConsigneeAddress5 { get; set; }

        string OriginPort { get; set; }
        
        string FlightNumber { get; set; }

        string Reference { get; set; }

        string DestinationPort { get; set; }

        string DateDeparted { get; set; }

        string ConsignmentCount { get; set; }

        string TotalPackages { get; set; }

        string DeclarationCount { get; set; }

        string TotalGrossWeight { get; set; }

        string CtStatus { get; set; }

        string Company { get; set; }
    }
}
