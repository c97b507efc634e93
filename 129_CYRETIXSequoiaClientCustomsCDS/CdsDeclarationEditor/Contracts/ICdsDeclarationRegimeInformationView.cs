/*
 * Regime information view contract that combines the Sequoia view, window-closed notification and
 * view-info interfaces, and carries a settable reference to its presenter.
 */
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Composite.WinForms.Views;

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.Contracts
{
    public interface ICdsDeclarationRegimeInformationView : ISequoiaView, INotifyWindowClosed, IViewInfoProvider
    {
        ICdsDeclarationRegimeInformationPresenter Presenter { get; set; }
    }
}
