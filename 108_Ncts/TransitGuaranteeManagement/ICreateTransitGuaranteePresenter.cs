/*
 * Declares a modal presenter for creating a transit guarantee. It is set up from a profile
 * description and has a reference-selected command.
 */
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Ncts.TransitGuaranteeManagement
{
    public interface ICreateTransitGuaranteePresenter : IModalDialogPresenter
    {
        ICommand GuaranteeReferenceSelectedCommand { get; }
        void SetupPresenter(string associatedProfileDescription);
    }
}
