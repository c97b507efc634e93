/*
 * Declares a dialog for editing an account-specific AI statement, linked to its editor presenter
 * and reporting when its window closes.
 */
using System.Windows.Forms;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Infrastructure.PredictiveText;
using CYRETIX.Sequoia.Composite.WinForms.Views;

namespace CYRETIX.Sequoia.Client.Customs.UK.CrmAccountAiStatementList
{
    public interface IAccountSpecificAiStatementDialog : INotifyWindowClosed
    {
        IAccountSpecificAiStatementEditorPresenter Presenter { get; set; }

        /// <summary>
        /// Binding needs both the binding source and the persistence controller at the same time.
        /// </summary>
        void SetBindingSource(BindingSource bindingSource, IPersistenceController persistenceController);
        void ApplyPredictiveTextToCpcCode(ISequoiaEntityPredictiveTextProvider cpcCodePredictiveTextProvider);
        bool Validate();
    }
}
