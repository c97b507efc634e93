/*
 * Contract for a barcode label step: an integer Priority and a void method on one label.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Transportation;

namespace CYRETIX.Sequoia.TransportationService.BarcodeLabelDefaulter
{
    public interface IBarcodeLabelDataDefaulter
    {
        int Priority { get; }

        void DefaultData(IBarcodeLabel barcodeLabel);
    }
}
