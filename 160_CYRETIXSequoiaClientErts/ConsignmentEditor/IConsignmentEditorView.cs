using System.Windows.Forms;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;

namespace CYRETIX.Sequoia.Client.Erts.ConsignmentEditor
{
    #region Public Interface

    /// <summary>
    /// Defines the public interface for a view that is responsible for displaying
    /// information for the current view of the consignment. It is used by all
    /// the activities related to any erts-related consignments.
    /// </summary>
    public interface IConsignmentEditorView
    {
        /// <summary>
        /// Gets or sets the presenter that is hosted by the view.
        /// </summary>
        /// <value></value>
        IConsignmentEditorPresenter Presenter { get; set; }

        /// <summary>
        /// Sets the binding source.
        /// </summary>
        /// <param name="bindingSource">The binding source.</param>
        /// <param name="persistenceController">The persistence controller.</param>
        void SetBindingSource(BindingSource bindingSource, IPersistenceController persistenceController);

        /// <summary>
        /// Applies the list builder.
        /// </summary>
        /// <param name="listBuilder">The list builder.</param>
        void ApplyListBuilder(IListBuilder listBuilder);

        /// <summary>
        /// Sets the display view.
        /// </summary>
        /// <param name="childControl">The child control.</param>
        void SetDisplayView(Control childControl);

        /// <summary>
        /// Sets the view mode.
        /// </summary>
        /// <param name="viewMode">The view mode.</param>
        void SetViewMode(ErtsConsignmentViewMode viewMode);

        /// <summary>
        /// Fires after the presenter is setup.
        /// </summary>
        void OnPresenterReady();

        /// <summary>
        /// Validates this instance.
        /// </summary>
        /// <returns>True if pass validation</returns>
        bool Validate();

        /// <summary>
        /// Sets the visibility of the controls used only
        /// when the record is finalised.
        /// </summary>
        /// <param name="show">if set to <c>true</c> [show].</param>
        void SetFinalisedControlsVisible(bool show);

        /// <summary>
        /// Adds the community handling code grid to the community
        /// edit box ellipse control.
        /// </summary>
        /// <param name="controlToHost">The grid to host.</param>
        void HostCommunityHandlingCodesGrid(Control controlToHost);
    }
    #endregion
}
