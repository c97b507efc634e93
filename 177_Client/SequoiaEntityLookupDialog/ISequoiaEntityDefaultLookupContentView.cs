using System.Windows.Forms;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityLookupDialog
{
    #region - Interfaces -

    /// <summary>
    /// Provides members that are necessary to display content.
    /// </summary>
    public interface ISequoiaEntityDefaultLookupContentView
    {
        /// <summary>
        /// Sets "Auto Grid View".
        /// </summary>
        /// <param name="gridView">The grid view.</param>
        void SetGridView(Control gridView);

        /// <summary>
        /// Sets the initial filter.
        /// </summary>
        /// <param name="filter">The filter.</param>
        void SetInitialFilter(string filter);

        /// <summary>
        /// Sets the dialog title and description.
        /// </summary>
        /// <param name="title">The dialog title.</param>
        /// <param name="description">The dialog description.</param>
        void SetDialogTitleAndDescription(string title, string description);

        /// <summary>
        /// Sets the dialog size.
        /// </summary>
        /// <param name="height">The dialog height.</param>
        /// <param name="width">The dialog width.</param>
        void SetDialogSize(int height, int width);

        /// <summary>
        /// Transfers the input focus to the content.
        /// </summary>
        void SetFocusToGrid();

        /// <summary>
        /// Gets or sets the presenter.
        /// </summary>
        /// <value>The presenter.</value>
        ISequoiaEntityDefaultLookupPresenter Presenter { set; get; }
        /// <summary>
        /// Sets the name of the skin.
        /// </summary>
        /// <param name="skinName">Name of the skin.</param>
        void SetSkinName(string skinName);

        /// <summary>
        /// Overrides the ok button caption.
        /// </summary>
        /// <param name="caption">The caption.</param>
        void OverrideOkButtonCaption(string caption);

        /// <summary>
        /// Overrides the dialog caption.
        /// </summary>
        /// <param name="caption">The caption.</param>
        void OverrideDialogCaption(string caption);

        /// <summary>
        /// Adds the additional button to dialog.
        /// </summary>
        /// <param name="buttonCaption">The button caption.</param>
        /// <param name="buttonWidth">Width of the button.</param>
        /// <param name="buttonAction">The button action.</param>
        void AddAdditionalButtonToDialog(string buttonCaption, int buttonWidth, ICommand buttonAction);
        void EnableOkButton(bool enable);
    }
    #endregion
}
