/*
 * View contract with window-closed notification, whose Presenter property is typed to the concrete
 * AncillaryChargesExplanationPresenter class rather than an interface.
 */
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Composite.WinForms.Views;

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ExportDeclaration
{
    public interface IAncillaryChargesExplanationView : ISequoiaView, IViewInfoProvider, INotifyWindowClosed
    {
        AncillaryChargesExplanationPresenter Presenter { get; set; }
    }
}
