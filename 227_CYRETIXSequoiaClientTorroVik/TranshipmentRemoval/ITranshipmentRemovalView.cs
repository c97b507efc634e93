/*
 * View for the transhipment removal form, bound to a single Removal object; the presenter
 * validates it, enables or disables the destination port and country, can make it read-only, and
 * shows port-of-shipment errors as text.
 */
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Interface.Views;

namespace CYRETIX.Sequoia.Client.TorroVik.TranshipmentRemoval
{
    public interface ITranshipmentRemovalView : ISequoiaView
    {
        ITranshipmentRemovalPresenter Presenter { get; set; }

        void SetBindingObject(Removal removalToBind);

        bool Validate();
        void SelectFirstControl();

        void EnableDisableDestinationPort(bool enable);
        void EnableDisableDestinationCountry(bool enable);

        void SetControlReadOnly();

        void SetPortOfShipmentErrorIndicator(string text);
    }
}
