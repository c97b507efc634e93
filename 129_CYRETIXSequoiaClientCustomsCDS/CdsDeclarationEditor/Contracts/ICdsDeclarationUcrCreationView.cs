/*
 * UCR creation view contract that binds to its own CdsDeclarationUcrCreationViewObject, is set up
 * from the declaration view object and receives its presenter through SetPresenter.
 * ISynchronizeInvoke lets calls be marshalled onto the view's thread.
 */
using System.ComponentModel;

using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ViewObjects;
using CYRETIX.Sequoia.Client.Interface.Views;

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.Contracts
{
    public interface ICdsDeclarationUcrCreationView : IViewInfoProvider, ISynchronizeInvoke
    {
        void SetBindingSource(CdsDeclarationUcrCreationViewObject viewObject);
        void SetupView(CdsDeclarationViewObject declarationViewObject);
        void SetPresenter(ICdsDeclarationUcrCreationPresenter presenter);
    }
}
