/*
 * Declares a contract that maps one CargoImp segment to an FsuStatusDetailsObject.
 */
using CYRETIX.Sequoia.EdiMessages.CargoImp;

namespace CYRETIX.Sequoia.EdiMessages.Translators.MessageFacades.FsuStatusDetails
{
    public interface IFsuStatusDetails
    {
        CYRETIX.Sequoia.EdiMessages.Translators.MessageFacades.FsuStatusDetails.FsuStatusDetailsObject GetStatusDetailsObject(ICargoImpSegment segment);
    }
}
