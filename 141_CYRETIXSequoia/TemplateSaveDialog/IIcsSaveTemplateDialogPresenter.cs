/*
 * Declares the modal presenter of the save template dialog, shown for a template and returning a
 * MessageDialogResult.
 */
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Common.Domain.Entities.Ics;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Ics.TemplateSaveDialog
{
    public interface IIcsSaveTemplateDialogPresenter : IModalDialogPresenter
    {
        ICommand AcceptChangesCommand { get; }

        /// <summary>
        /// Callers that omit isSaveAs pass false, because the default is compiled into the call
        /// site.
        /// </summary>
        MessageDialogResult ShowDialog(IIcsDeclarationTemplate templateToProcess, bool isSaveAs = false);

        void HostClosing(ref bool cancel);
    }
}
