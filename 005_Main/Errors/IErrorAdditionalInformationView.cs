/*
 * View for the error-detail presenter: it binds to an error view object, holds a reference to its
 * presenter, and shows a header title, description and caption.
 */
using CYRETIX.Sequoia.Client.Interface.Views;

namespace CYRETIX.Sequoia.Client.Interface.Errors
{
    public interface IErrorAdditionalInformationView : ISequoiaView
    {
        void SetBindingSource(ErrorViewObject viewObject);

        void SetPresenter(IErrorAdditionalInformationPresenter additionalInformationPresenter);

        void SetHeader(string title, string description);

        void SetCaption(string caption);
    }
}
