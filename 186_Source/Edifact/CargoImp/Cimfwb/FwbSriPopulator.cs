/*
 * Fills the shipment reference information segment from the routing record's reference number and
 * its two optional shipping information fields.
 */
namespace CYRETIX.Sequoia.EdiMessages.Populators.Edifact.CargoImp.Cimfwb
{
    using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;
    using CYRETIX.Sequoia.EdiMessages.CargoImp.Fwb;

    internal class FwbSriPopulator
    {
        /// <summary>
        /// Populate Shipment Reference Information Segment
        /// </summary>
        /// <param name="segment">Segment to populate</param>
        /// <param name="routing">Source of data</param>
        internal void PopulateMessage(ShipmentReferenceInformationSegment segment, IRouting routing)
        {
            string strippedInput = string.Empty;
            if (!string.IsNullOrEmpty(routing.ReferenceNumber))
            {
                // Slashes and hyphens are removed, so a reference of "AB/12-345" becomes
                // "AB12345". A null or empty reference leaves an empty string.
                strippedInput = routing.ReferenceNumber.Replace("/", string.Empty).Replace("-", string.Empty);
            }

            // Limit input to 14 characters
            if (strippedInput.Length > 14)
            {
                // Truncation happens after stripping, so removed separators do not count towards
                // the 14. For example, 16 digits keep their first 14.
                strippedInput = strippedInput.Substring(0, 14);
            }

            segment.ReferenceNumber = strippedInput;

            segment.SupplementoryShipmentInformation1 = routing.OptionalShippingInformation1;
            segment.SupplementoryShipmentInformation2 = routing.OptionalShippingInformation2;
        }
    }
}
