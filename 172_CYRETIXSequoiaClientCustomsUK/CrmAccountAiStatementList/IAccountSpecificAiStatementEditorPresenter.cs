/*
 * Declares the presenter behind the account-specific AI statement dialog. It is given its
 * persistence, message-box and lookup services per call, then shown modally, and it exposes
 * accept, cancel and code-lookup commands.
 */
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Composite.WinForms.Views;

namespace CYRETIX.Sequoia.Client.Customs.UK.CrmAccountAiStatementList
{
    public interface IAccountSpecificAiStatementEditorPresenter : INotifyWindowClosed
    {
        ICommand AcceptChangesCommand { get; }
        ICommand CancelChangesCommand { get; }
        ICommand LookupAiStatementCodeCommand { get; }

        /// <summary>
        /// Both entry points take the same three services as arguments. Create starts from an
        /// Account and Open starts from an existing CrmAiStatement.
        /// </summary>
        void CreateNewCrmAiStatement(Account account, IPersistenceController persistenceController, IMessageBoxService messageBoxService, ILookupDialogService lookupDialogService);
        void OpenCrmAiStatement(CrmAiStatement aiStatement, IPersistenceController persistenceController, IMessageBoxService messageBoxService, ILookupDialogService lookupDialogService);
        MessageDialogResult ShowDialog();
        /// <summary>
        /// cancel is passed by reference, so setting it to true stops the host window from closing.
        /// </summary>
        void HostClosing(ref bool cancel);
    }
}
