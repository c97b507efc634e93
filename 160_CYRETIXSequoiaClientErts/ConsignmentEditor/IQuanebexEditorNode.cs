using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.Client.Erts.ConsignmentEditor
{
    #region Public Interface

    /// <summary>
    /// Defines the public interface for a results presenter that is intended to be used as a node in a navigation folder structure.
    /// </summary>
    public interface IQuanebexEditorNode
    {
        /// <summary>
        /// Gets the control for displaying the fsn query results.
        /// </summary>
        /// <value></value>
        Control View { get; }

        ///<summary>
        /// Gets the display name.
        ///</summary>
        string DisplayName { get; }

        ///<summary>
        /// Gets the icon.
        ///</summary>
        Image Icon { get; }

        ///<summary>
        /// Loads the specified erts inventory.
        ///</summary>
        ///<param name="ertsInventory">The erts inventory.</param>
        void Load(ErtsInventory ertsInventory);

        /// <summary>
        /// Saves the changes.
        /// </summary>
        /// <returns>An error message if there were problems, otherwise null</returns>
        IEnumerable<IFailedValidationResult> Save();

        /// <summary>
        /// Called when [refresh].
        /// </summary>
        /// <param name="ertsInventory">The erts inventory.</param>
        void OnRefresh(ErtsInventory ertsInventory);

        /// <summary>
        /// Method called to inform the presenter that the host is closing.
        /// </summary>
        void HostClosing(ref bool cancel);

        /// <summary>
        /// Informs the presenter that the host is closed.
        /// </summary>
        void HostClosed();

        /// <summary>
        /// Occurs when [set focus event].
        /// </summary>
        event EventHandler SetFocusEvent;

        /// <summary>
        /// Gets the display order.
        /// </summary>
        /// <value>The display order.</value>
        int DisplayOrder { get; }
    }

    #endregion
}
