using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;

namespace CYRETIX.Sequoia.Client.Erts.ConsignmentEditor
{
    #region Public Interface
    /// <summary>
    /// Defines the public interface for the presenters that can
    /// be hosted by the ErtsConsolidationEditorView.
    /// </summary>
    public interface IConsolidationEditorPresenter
    {
        /// <summary>
        /// Gets the view.
        /// </summary>
        /// <value>The view.</value>
        IConsolidationEditorView View { get; }

        /// <summary>
        /// Sets the binding source.
        /// </summary>
        /// <param name="bindingSource">The binding source.</param>
        /// <param name="persistenceController">The persistence controller.</param>
        void SetBindingSource(System.Windows.Forms.BindingSource bindingSource, IPersistenceController persistenceController);
    }

    #endregion

}
