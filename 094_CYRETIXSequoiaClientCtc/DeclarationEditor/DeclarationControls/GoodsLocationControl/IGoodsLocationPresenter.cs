/*
 * Contract for the goods location presenter. A caller supplies the view object through
 * SetViewObject, the paired view is exposed through View, two lookup commands are offered for
 * binding, and HostClosed signals that the host has closed.
 */
namespace CYRETIX.Sequoia.Client.Ctc.DeclarationEditor.DeclarationControls.GoodsLocationControl
{
    using CYRETIX.Sequoia.Client.Ctc.DeclarationEditor.ViewObjects;
    using CYRETIX.Sequoia.Composite.WinForms.Events;

    public interface IGoodsLocationPresenter
    {
        void SetViewObject(CtcGoodsLocationViewObject viewObject);

        ICommand LookupUnLocationCommand { get; }

        IGoodsLocationView View { get; }

        void HostClosed();

        void HideGoodsLocationSummary();

        void SetGoodsLocationLabelBold();

        /// <summary>
        /// Gets the customs office of destination lookup command.
        /// </summary>
        ICommand CustomsOfficeOfDestinationLookupCommand { get; }
    }
}
