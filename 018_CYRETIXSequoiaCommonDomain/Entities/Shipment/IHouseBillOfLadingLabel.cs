/*
 * Data for printing house bill of lading labels: the label image, master and house numbers, route,
 * optional totals and consignee, plus print settings for copies, label count, start position and
 * thermal printer output.
 */
using CYRETIX.Sequoia.Common.Domain.Events;

namespace CYRETIX.Sequoia.Common.Domain.Entities.Shipment
{
    public interface IHouseBillOfLadingLabel : ISequoiaEntity, IUniqueIdentifier
    {
        byte[] LabelImage { get; set; }

        string MasterBillOfLadingNumber { get; set; }

        string HouseBillOfLadingNumber { get; set; }

        string Destination { get; set; }

        string Origin { get; set; }

        int? TotalNumberOfPieces { get; set; }

        decimal? TotalWeight { get; set; }

        string Consignee { get; set; }

        int NumberOfCopies { get; set; }

        int NumberOfLabels { get; set; }

        int StartPosition { get; set; }

        bool PrintToThermalPrinter { get; set; }
    }
}
