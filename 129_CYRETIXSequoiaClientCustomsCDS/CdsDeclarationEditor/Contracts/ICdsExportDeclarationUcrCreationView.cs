/*
 * Export UCR creation view contract that binds to a CdsExportDeclarationUcrCreationViewObject and
 * takes its presenter through SetPresenter; ISynchronizeInvoke allows calls to be marshalled onto
 * the view's thread.
 */
using System.ComponentModel;

using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ViewObjects;
using CYRETIX.Sequoia.Client.Interface.Views;

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.Contracts
{
    public interface ICdsExportDeclarationUcrCreationView : IViewInfoProvider, ISynchronizeInvoke
    {
        void SetBindingSource(CdsExportDeclarationUcrCreationViewObject viewObject);
        void SetPresenter(ICdsExportDeclarationUcrCreationPresenter presenter);
    }
}
