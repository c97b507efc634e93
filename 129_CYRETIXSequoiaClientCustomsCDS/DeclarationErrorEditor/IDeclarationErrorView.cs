/*
 * Declares the declaration error view. It binds a parent view object that holds the errors and
 * takes its presenter.
 */
using CYRETIX.Sequoia.Client.Customs.CDS.DeclarationErrorEditor.ViewObjects;
using CYRETIX.Sequoia.Client.Interface.Views;

namespace CYRETIX.Sequoia.Client.Customs.CDS.DeclarationErrorEditor
{
    public interface IDeclarationErrorView : ISequoiaView
    {
        void SetBindingSource(DeclarationErrorsParentViewObject viewObject);
        void SetPresenter(IDeclarationErrorPresenter presenter);
    }
}
