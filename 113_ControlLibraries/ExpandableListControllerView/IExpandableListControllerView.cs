/*
 * Declares how a caller drives an expandable list view. Setup calls supply the grid, caption,
 * add/remove commands, count source and placement panels, and properties set the expanded
 * geometry. Expand and collapse calls complete the contract, together with an event raised before
 * expansion.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq.Expressions;
using System.Windows.Forms;
using CYRETIX.Common;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Client.Interface.CdsLists;
using CYRETIX.Sequoia.Controls.WinForms.Properties;

namespace CYRETIX.Sequoia.Controls.WinForms.ExpandableListControllerView
{
	/// <summary>
	/// Handler type of ControlExpanded. Inside this namespace, the args parameter's type resolves
	/// to this same delegate, and the view passes a do-nothing instance.
	/// </summary>
	public delegate void ControlExpandedEventArgs(object sender, ControlExpandedEventArgs args);

	public interface IExpandableListControllerView
	{
		#region Methods

		bool Validate();
		void SetGridControl(object gridView);
		void SetCaption(string caption);
        void SetCommands(IAddRemoveItem addRemoveItemCommands);
		void SetCounterBindingSource(ExpandableListControllerViewObject viewObject);
		void TearDown();
        void AddAdditionalButtonsToHeaderPanel(IList<ExpandableListHeaderPanelArgs> orderedExpandableListHeaderPanelArgs);
	    void RemoveButtonsFromHeaderPanel();
	    void ToggleReadOnly(bool readOnly);
        void SetRelativePanel(Panel relativeLocationContainer, Panel parentLocationContainer);

		#endregion Methods 

		#region Properties

		int CollapsedHeight { get; set; }
		int ExpandedHeight { get; set; }
		/// <summary>
		/// Null or non-positive means the control does not widen when expanded.
		/// </summary>
		Nullable<int> ExpandedWidth { get; set; }
		bool ExpandLeft { get; set; }
		bool ExpandDown { get; set; }
		bool SendToBackOnCollapse { get; set; }
		
		#endregion Properties 

        /// <summary>
        /// Used to collapse and de-expand the control if it is expanded.
        /// </summary>
        void CollapseViewIfExpanded();
        /// <summary>
        /// Sets the caption colour.
        /// </summary>
        /// <param name="colour">The colour.</param>
        void SetCaptionColour(Color colour);

        /// <summary>
        /// Raised before the view grows, while it still has its collapsed size.
        /// </summary>
        event ControlExpandedEventArgs ControlExpanded;
        /// <summary>
        /// Toggles the expanding list.
        /// </summary>
        void ToggleExpandingList();
	}
}
