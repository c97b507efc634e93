using System.Windows.Forms;

namespace CYRETIX.Sequoia.Client.Erts.ConsignmentEditor
{
    #region public interface

    /// <summary>
    /// Defines the public interface for a view that is left for any changes
    /// in the layout of QUANEBEX Feature containing any documentum sto be same.
    /// </summary>
    public interface IQuanebexDocumentsView
    {
        /// <summary>
        /// Sets the presenter to view.
        /// </summary>
        /// <param name="controlToShow">the control to show</param>
        void SetView(Control controlToShow);
    }

    #endregion
}
