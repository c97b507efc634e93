/*
 * Declares what a warehouse location selection view offers its presenter: it holds the presenter,
 * shows an ErtsWarehouseLocation, returns entered text and shows error text.
 */
using CYRETIX.Sequoia.BusinessObjectModel;

namespace CYRETIX.Sequoia.Client.Erts.ReceiveConsolidation
{
    public interface IWarehouseLocationSelectionView
    {
        IWarehouseLocationPresenter Presenter { get; set; }
        void SetControlText(ErtsWarehouseLocation location);
        string GetControlText();
        void SetErrorText(string errorText);
        string GetOptionalLocationText();
    }
}
