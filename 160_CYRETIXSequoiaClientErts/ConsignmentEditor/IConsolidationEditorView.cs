using System.Windows.Forms;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;

namespace CYRETIX.Sequoia.Client.Erts.ConsignmentEditor
{
    #region Public Interface

    /// <summary>
    /// Defines the public interface for a view that is primarily responsible for 
    /// displaying the consolidation records that relate to an ERTS master record.
    /// </summary>
    public interface IConsolidationEditorView
    {
        /// <summary>
        /// Gets or sets the presenter that is hosted by the view.
        /// </summary>
        /// <value></value>
        IConsolidationEditorPresenter Presenter { get; set; }

        /// <summary>
        /// Sets the binding source.
        /// </summary>
        /// <param name="bindingSource">The binding source.</param>
        void SetBindingSource(BindingSource bindingSource);

        /// <summary>
        /// Hides the subordinate grid.
        /// </summary>
        void HideSubordinateGrid();

        /// <summary>
        /// Applies the list builder.
        /// </summary>
        /// <param name="listBuilder">The list builder.</param>
        void ApplyListBuilder(IListBuilder listBuilder);
    }
    #endregion
}
