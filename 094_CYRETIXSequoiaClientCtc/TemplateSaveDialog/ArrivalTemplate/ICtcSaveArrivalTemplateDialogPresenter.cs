/*
 * Modal presenter contract for saving an arrival template. ShowDialog takes the template and an
 * isSaveAs flag that defaults to false, and returns a MessageDialogResult; HostClosing takes
 * cancel by ref.
 */
namespace CYRETIX.Sequoia.Client.Ctc.TemplateSaveDialog.ArrivalTemplate
{
    using CYRETIX.Sequoia.Client.Interface.Services;
    using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Arrival;
    using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration;
    using CYRETIX.Sequoia.Composite.WinForms.Events;

    public interface ICtcSaveArrivalTemplateDialogPresenter : IModalDialogPresenter
    {
        ICommand AcceptChangesCommand { get; }

        MessageDialogResult ShowDialog(ICtcArrivalTemplate templateToProcess, bool isSaveAs = false);

        void HostClosing(ref bool cancel);
    }
}
