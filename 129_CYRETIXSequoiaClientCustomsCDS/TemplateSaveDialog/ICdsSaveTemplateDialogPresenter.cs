/*
 * Declares the modal save-template presenter. ShowDialog takes the template, with isSaveAs
 * defaulting to false so callers may omit it, and HostClosing receives cancel by reference.
 */
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Customs.CDS.TemplateSaveDialog
{
    public interface ICdsSaveTemplateDialogPresenter : IModalDialogPresenter
    {
        ICommand AcceptChangesCommand { get; }
        ICommand LookupAccountCommand { get; }
        MessageDialogResult ShowDialog(ICdsDeclarationTemplate templateToProcess, bool isSaveAs = false);
        void HostClosing(ref bool cancel);
    }
}
