/*
 * Modal presenter contract for saving an ICtcDeclarationTemplate. ShowDialog returns a
 * MessageDialogResult, isSaveAs defaults to false, and HostClosing takes cancel by ref.
 */
namespace CYRETIX.Sequoia.Client.Ctc.TemplateSaveDialog
{
    using CYRETIX.Sequoia.Client.Interface.Services;
    using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration;
    using CYRETIX.Sequoia.Composite.WinForms.Events;

    public interface ICtcSaveTemplateDialogPresenter : IModalDialogPresenter
    {
        ICommand AcceptChangesCommand { get; }

        MessageDialogResult ShowDialog(ICtcDeclarationTemplate templateToProcess, bool isSaveAs = false);

        void HostClosing(ref bool cancel);
    }
}
