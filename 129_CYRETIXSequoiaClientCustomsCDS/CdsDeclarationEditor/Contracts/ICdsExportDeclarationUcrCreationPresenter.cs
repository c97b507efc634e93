/*
 * Modal dialog presenter contract for export UCR creation; unlike the general UCR creation
 * presenter, it has no Setup method and only AcceptChangesCommand.
 */
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.Contracts
{
    public interface ICdsExportDeclarationUcrCreationPresenter : IModalDialogPresenter
    {
        ICommand AcceptChangesCommand { get; }
    }
}
