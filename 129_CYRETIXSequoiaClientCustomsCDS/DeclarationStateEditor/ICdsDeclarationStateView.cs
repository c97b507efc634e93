/*
 * Declares the declaration state view. It can be invoked across threads, binds a state view object
 * and takes its presenter.
 */
using System.ComponentModel;
using CYRETIX.Sequoia.Client.Interface.Views;

namespace CYRETIX.Sequoia.Client.Customs.CDS.DeclarationStateEditor
{
    public interface ICdsDeclarationStateView : ISynchronizeInvoke, ISequoiaView, IBaseAsynchronousDataView
    {
        void SetBindingSource(CdsDeclarationStateViewObject viewObject);
        void SetPresenter(ICdsDeclarationStatePresenter presenter);
    }
}
