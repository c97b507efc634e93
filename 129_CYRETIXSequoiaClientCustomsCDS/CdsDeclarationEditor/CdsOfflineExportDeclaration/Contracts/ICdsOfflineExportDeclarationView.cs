/*
 * View contract for the offline export declaration. The view binds to its view object, takes the
 * presenter, validates its input and reports window closing and closed events.
 */
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Composite.WinForms.Views;

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.CdsOfflineExportDeclaration.Contracts
{
    public interface ICdsOfflineExportDeclarationView : IBaseAsynchronousDataView, ISequoiaView, INotifyWindowClosing, INotifyWindowClosed
    {
        void SetBindingSource(CdsOfflineExportDeclarationViewObject viewObject);
        void SetPresenter(ICdsOfflineExportDeclarationPresenter presenter);
        bool Validate();
    }
}
