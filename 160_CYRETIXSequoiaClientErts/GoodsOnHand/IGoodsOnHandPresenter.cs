using System.Collections.Generic;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Erts.GoodsOnHand
{
    #region Interface

    /// <summary>
    /// goods on hand presenter containing the behaviour for hosting the goods on hand grid.
    /// </summary>
    public interface IGoodsOnHandPresenter
    {
        /// <summary>
        /// Gets the new release note command.
        /// </summary>
        /// <value>The new release note command.</value>
        ICommand NewReleaseNoteCommand { get; }

        /// <summary>
        /// Gets the print goods received list command.
        /// </summary>
        /// <value>The print goods received list command.</value>
        ICommand PrintGoodsReceivedListCommand { get; }

        /// <summary>
        /// Gets the preview goods received list command.
        /// </summary>
        /// <value>The goods received list command.</value>
        ICommand PreviewGoodsReceivedListCommand { get; }

        /// <summary>
        /// new release note command
        /// </summary>
        /// <param name="args"></param>
        void NewReleaseNoteCommandHandler(object args);

        /// <summary>
        /// Prints the goods received list command handler.
        /// </summary>
        /// <param name="args">The arguments.</param>
        void PrintGoodsReceivedListCommandHandler(List<GoodsOnHandDataRow> args);

        /// <summary>
        /// Previews the goods received list command handler.
        /// </summary>
        /// <param name="args">The arguments.</param>
        void PreviewGoodsReceivedListCommandHandler(List<GoodsOnHandDataRow> args);

        /// <summary>
        /// Gets the view.
        /// </summary>
        /// <value>The view.</value>
        IGoodsOnHandView View { get; }

        /// <summary>
        /// Gets the display records.
        /// </summary>
        /// <value>The display records.</value>
        List<GoodsOnHandDataRow> DisplayRecords { get; }
    }

    #endregion
}
