/*
 * Modal dialog presenter contract prepared with a trader reference. Its AcceptChangesCommand can
 * be assigned as well as read.
 */
namespace CYRETIX.Sequoia.Client.Ctc.SetTransitStatus
{
    using CYRETIX.Sequoia.Client.Interface.Services;
    using CYRETIX.Sequoia.Composite.WinForms.Events;

    public interface ISetTransitStatusPresenter : IModalDialogPresenter
    {
        ICommand AcceptChangesCommand { get; set; }

        void SetupPresenter(string traderReference);
    }
}
