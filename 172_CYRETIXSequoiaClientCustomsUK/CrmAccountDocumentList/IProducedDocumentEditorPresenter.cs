using System.Linq;
using CYRETIX.Sequoia.Composite.WinForms;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Composite.WinForms.Views;
using CYRETIX.Sequoia.Client.Infrastructure;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Interface.Services;

namespace CYRETIX.Sequoia.Client.Customs.UK.CrmAccountDocumentList
{
    /// <summary>
    /// Defines the behaviour of a presenter that manages the interaction between the editor UI
    /// and the business logic layer
    /// </summary>
    public interface IProducedDocumentEditorPresenter : IModalDialogPresenter, INotifyWindowClosed
    {
        /// <summary>
        /// Gets the editor view for this presenter
        /// </summary>
        IProducedDocumentEditorView EditorView { get; }

        /// <summary>
        /// Gets or sets the command associated with the ok/save action button
        /// </summary>
        ICommand CommitChangesCommand { get; set; }

        /// <summary>
        /// Gets or sets the command associated with the lookup code button
        /// </summary>
        ICommand LookupCodeCommand { get; set; }

        /// <summary>
        /// Gets or sets the command associated with the lookup status button
        /// </summary>
        ICommand LookupStatusCommand { get; set; }

        /// <summary>
        /// Modifies the specified document in the editor with respect to the specified persistence controller
        /// </summary>
        /// <param name="document">The document to add/remove</param>
        /// <param name="persistenceController">The persistence controller to interact with</param>
        void ModifyRecordInModalDialog(BusinessObjectModel.CrmDocument document,
                                       IPersistenceController persistenceController);

        /// <summary>
        /// Creates a new document to be confirmed/cancelled to/from the specified persistence controller
        /// </summary>
        /// <param name="account">The account to create the document for</param>
        /// <param name="persistenceController">The persistence controller that dictates the data context used by the presenter</param>
        void CreateRecordInModalDialog(BusinessObjectModel.Account account, IPersistenceController persistenceController);
    }
}
