/*
 * Turns a shipment business object into a flat row of display strings and numbers for the
 * consolidation editor's shipment list. The constructor copies the plain values and formats
 * accounts, locations and FHL status through the private helpers. The static
 * GetShipmentsFromConsolidation builds one row per shipment still counted in a consolidation and
 * appends the rows to a list the caller supplies.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using CYRETIX.Sequoia.BusinessObjectModel;

namespace CYRETIX.Sequoia.Client.Core.ConsolidationEditor
{
    public class ConsolidationShipmentDataRow
    {
        /// <summary>
        /// Keeps the source shipment, so a selected row can be mapped back to the business object
        /// it was built from.
        /// </summary>
        public Shipment ShipmentBusinessObject { get; private set; }

        public string Master { get; private set; }

        public string House { get; private set; }

        public string Consignor { get; private set; }

        public string Consignee { get; private set; }

        public string GoodsDescription { get; private set; }

        public string Origin { get; private set; }

        public string Destination { get; private set; }

        public int Packages { get; private set; }

        public double GrossWeight { get; private set; }

        public string FhlStatus { get; private set; }

        public ConsolidationShipmentDataRow(Shipment shipment)
        {
            ShipmentBusinessObject = shipment;

            Master = shipment.Master;
            House = shipment.House;
            // A missing package count or gross weight shows as zero, so the row cannot tell an
            // unknown value from a real zero.
            Packages = shipment.Packages ?? 0;
            GrossWeight = shipment.GrossWeight ?? 0.0;
            GoodsDescription = shipment.GoodsDescription;
            Consignor = GetAccountDisplayValue(shipment.Consignor);
            Consignee = GetAccountDisplayValue(shipment.Consignee);
            Origin = GetLocationDisplayValue(shipment.Origin);
            Destination = GetLocationDisplayValue(shipment.Destination);
            FhlStatus = GetFhlStatusDisplayValue(shipment);
        }

        /// <summary>
        /// Builds text of the form "date - status". For example, status 1 with a status date gives
        /// the short date in the current culture, then " - ", then the sent-and-acknowledged
        /// resource text. No status gives an empty string, and a date without a status is ignored.
        /// </summary>
        private static string GetFhlStatusDisplayValue(Shipment shipment)
        {
            if (!shipment.FhlStatus.HasValue)
            {
                return string.Empty;
            }

            var builder = new StringBuilder();
            if (shipment.FhlStatusDateTime.HasValue)
            {
                builder.Append(shipment.FhlStatusDateTime.Value.ToShortDateString());
                builder.Append(" - ");
            }
            switch (shipment.FhlStatus.Value)
            {
                case 0:
                    builder.Append(Properties.Resources.ShipmentFhlSentStatus);
                    break;
                case 1:
                    builder.Append(Properties.Resources.ShipmentFhlSentAndAcknowledgedStatus);
                    break;
                case 2:
                    builder.Append(Properties.Resources.ShipmentFhlUnableToSendStatus);
                    break;
                case 3:
                    builder.Append(Properties.Resources.ShipmentFhlErrorsNotifiedStatus);
                    break;
                // An unrecognised status code returns empty even when a date was already appended,
                // so the builder's contents are discarded.
                default:
                    return string.Empty;
            }

            return builder.ToString();
        }

        private static string GetLocationDisplayValue(UnLocation location)
        {
            // Only five-character codes are formatted; any other length shows empty rather than a
            // partly split code.
            if (location.IsBusinessObjectNull() || location.Code.Length != 5)
            {
                return string.Empty;
            }

            // Moves the first two characters behind the rest, in brackets, so the code "GBLON"
            // displays as "LON [GB]".
            return string.Format(@"{0} [{1}]", location.Code.Substring(2), location.Code.Substring(0, 2));
        }

        private static string GetAccountDisplayValue(Account account)
        {
            return account.IsBusinessObjectNull() ? string.Empty : account.Name;
        }

        public static void GetShipmentsFromConsolidation(Consolidation consolidation,
                                                         List<ConsolidationShipmentDataRow>
                                                             consolidationShipmentDataRows)
        {
            // Deleted shipments and shipments pending disassociation are left out. Entries already
            // in the list are kept, so a caller that wants only fresh rows must clear the list
            // first.
            consolidationShipmentDataRows.AddRange(consolidation.Shipments
                                                       .Where(
                                                           shipment =>
                                                           !shipment.IsDeleted && !shipment.IsPendingDisassociation)
                                                       .Select(
                                                           shipment =>
                                                           new ConsolidationShipmentDataRow(shipment)));
        }
    }
}
