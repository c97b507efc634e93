using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Customs.UK.DeclarationErrors
{
    /// <summary>
    /// Defines the behaviour of a presenter that manages the interaction between the view and the 
    /// business logic when displaying declaration errors in a modal dialog
    /// </summary>
    public interface IDeclarationErrorsPresenter
    {
        /// <summary>
        /// Gets the command associated with the action of printing the errors
        /// </summary>
        ICommand PrintErrorsCommand { get; }

        /// <summary>
        /// Shows the errors dialog with the specified list rendered
        /// </summary>
        /// <param name="declaration">The declaration whose errors to show</param>
        /// <param name="persistenceController">The persistence controller that dictates the data context used by the presenter</param> 
        void ShowDialog(Declaration declaration, IPersistenceController persistenceController);

        /// <summary>
        /// Clears the dialog
        /// </summary>
        void ClearDialog();
    }
}
