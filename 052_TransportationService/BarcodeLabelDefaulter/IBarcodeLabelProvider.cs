/*
 * Contract that returns a barcode label for a parent entity identifier, with an isMaster flag.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Transportation;
using CYRETIX.Sequoia.Common.Domain.Events;

namespace CYRETIX.Sequoia.TransportationService.BarcodeLabelDefaulter
{
    public interface IBarcodeLabelProvider
    {
        IBarcodeLabel GetBarcodeLabel(IEntityIdentifier parent, bool isMaster);
    }
}
