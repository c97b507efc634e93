/*
 * Data for printing a barcode label: a status entity, carrier, master and house waybill details,
 * route, weight and print settings. LabelType picks the BarcodeLabelType.
 */
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Enum;

namespace CYRETIX.Sequoia.Common.Domain.Entities.Transportation
{
    public interface IBarcodeLabel : ISequoiaEntity, IUniqueIdentifier
    {
        IBarcodeLabelStatus Status { get; set; }

        string AdditionalInformation { get; set; }

        string CarrierName { get; set; }

        string WayBillPrefix { get; set; }

        string WayBillMaster { get; set; }

        string Destination { get; set; }

        /// <summary>
        /// Master and house piece counts are nullable, but the copy count, label count and start
        /// position are required ints.
        /// </summary>
        int? NumberOfMasterPieces { get; set; }

        int NumberOfCopies { get; set; }

        int NumberOfLabels { get; set; }

        int StartPosition { get; set; }

        BarcodeLabelType LabelType { get; set; }

        int? NumberOfHousePieces { get; set; }

        decimal? HouseWeight { get; set; }

        string Consignee { get; set; }

        string WayBillHouse { get; set; }

        string Origin { get; set; }
    }
}
