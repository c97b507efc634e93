namespace CYRETIX.Sequoia.Client.Ctc.DeclarationEditor.Contracts
{
    using CYRETIX.Sequoia.Client.Ctc.TransitMovementEditor.ViewObjects;
    using CYRETIX.Sequoia.Client.Interface.Views;
    using CYRETIX.Sequoia.Common.Domain.Entities.Ctc;
    using CYRETIX.Sequoia.Composite.WinForms.Events;

    /// <summary>
    /// Presenter's interface for editing declaration.
    /// </summary>
    public interface ICtcDeclarationEditorHostPresenter : IBaseAsynchronousDataViewPresenter
    {
        /// <summary>
        /// Creates new declaration instance based on existing movement
        /// and selected (by name) template.
        /// </summary>
        /// <param name="ctcMovement">
        /// Existing movement.
        /// </param>
        /// <param name="templateName">
        /// New declarationtemplate.
        /// </param>
        void Create(CtcMovementViewObject ctcMovement, string templateName);

        /// <summary>
        /// Opens existing declaration.
        /// </summary>
        /// <param name="traderReference">Reference to trader.</param>        
        /// <param name="localReferenceNumber">
        /// declaration's identifier.
        /// </param>
        void Open(string traderReference,string localReferenceNumber);

        /// <summary>
        /// Gets host's view.
        /// </summary>
        ICtcDeclarationEditorHostView View { get; }

        /// <summary>
        /// Gets command for saving entities.
        /// </summary>
        ICommand SaveCommand { get; }

        /// <summary>
        /// Gets command for sending declaration.
        /// </summary>
        ICommand SendCommand { get; }

        /// <summary>
        /// Gets command for validating declaration.
        /// </summary>
        ICommand ValidateDeclarationCommand { get; }

        /// <summary>
        /// Gets command for deletion declaration.
        /// </summary>
        ICommand DeleteCommand { get; }

        /// <summary>
        /// Gets command for copying declaration.
        /// </summary>
        ICommand CopyDeclarationCommand { get; }

        /// <summary>
        /// Gets command for showing validation errors.
        /// </summary>
        ICommand ShowErrorsCommand { get; }

        /// <summary>
        /// Gets command for viewing movement reports.
        /// </summary>
        ICommand DisplayReportsCommand { get; }

        /// <summary>
        /// Gets command for viewing messages.
        /// </summary>
        ICommand ViewMessagesCommand { get; }

        /// <summary>
        /// Gets or sets command for debug menu.
        /// </summary>
        ICommand DebugCommand { get; set; }

        /// <summary>
        /// Gets command for Copying to a template.
        /// </summary>
        ICommand CopyToTemplate { get; }

        /// <summary>
        /// Gets the movement with all properties filled in.
        /// </summary>
        ICtcMovement CtcMovement { get; }

        /// <summary>
        /// This method is called when process of closing of view has started.
        /// </summary>
        /// <param name="cancel">
        /// If set on true this operation should abort.
        /// </param>
        void HostClosing(ref bool cancel);

        /// <summary>
        /// Performs any necessary operations after view is closed.
        /// </summary>
        void HostClosed();
    }
}
