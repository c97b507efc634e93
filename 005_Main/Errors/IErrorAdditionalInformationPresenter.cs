/*
 * Presents extra detail for an error. SetupPresenter takes the error data, the view is assigned
 * through View, and the close command and HostClosed handle closing.
 */
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Interface.Errors
{
    public interface IErrorAdditionalInformationPresenter
    {
        IErrorAdditionalInformationView View { get; set; }

        ICommand CloseViewCommand { get; }

        void SetupPresenter(ErrorPresenterDataObject data);

        void HostClosed();
    }
}
