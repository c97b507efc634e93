/*
 * Contract for a source that returns a list of barcode label defaulters.
 */
using System.Collections.Generic;

namespace CYRETIX.Sequoia.TransportationService.BarcodeLabelDefaulter
{
    public interface IBarcodeLabelDataDefaulterFactory {
        
        IList<IBarcodeLabelDataDefaulter> GetBarcodeDefaulters();
    }
}
