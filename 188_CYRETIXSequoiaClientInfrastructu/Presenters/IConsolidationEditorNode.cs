using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.Client.Infrastructure.DevForce.Presenters
{
    /// <summary>
    /// Implemented by a presenter to push data to a consolidation editor node
    /// </summary>
    public interface IConsolidationEditorNode
    {
        /// <summary>
        /// Gets the view control.
        /// </summary>
        /// <value>
        /// The view.
        /// </value>
        Control View { get; }

        /// <summary>
        /// Gets the name of the display.
        /// </summary>
        /// <value>
        /// The name of the display.
        /// </value>
        string DisplayName { get; }

        /// <summary>
        /// Gets the icon to be displayed.
        /// </summary>
        /// <value>
        /// The icon.
        /// </value>
        Image Icon { get; }

        /// <summary>
        /// Gets the display order in the tree.
        /// </summary>
        /// <value>
        /// The display order.
        /// </value>
        int DisplayOrder { get; }

        /// <summary>
        /// Loads the specified consolidation.
        /// </summary>
        /// <param name="consolidation">The consolidation.</param>
        void Load(Consolidation consolidation);

        /// <summary>
        /// Saves this instance.
        /// </summary>
        IEnumerable<IFailedValidationResult> Save();

        /// <summary>
        /// Called when any sub-entity is refreshed.
        /// </summary>
        void OnRefresh(Consolidation consolidation);

        /// <summary>
        /// Hosts the closing.
        /// </summary>
        /// <param name="cancel">if set to <c>true</c> [cancel].</param>
        void HostClosing(ref bool cancel);

        /// <summary>
        /// Hosts the closed.
        /// </summary>
        void HostClosed();

        /// <summary>
        /// Occurs when set focus event.
        /// </summary>
        event EventHandler SetFocusEvent;
    }
}
