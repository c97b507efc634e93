/*
 * Builds an editable grid of screening methods bound to ScreeningMethodViewObject. The first
 * column picks a method from the ScreeningMethodRepository drop-down, and the second takes free
 * text for another method. Sorting, filtering, grouping and column customisation are off, so rows
 * stay in their held order.
 */
using CYRETIX.Common;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder.Repository;
using CYRETIX.Sequoia.Client.Transportation.Csd; 
using CYRETIX.Sequoia.Client.Transportation.GridBuilders.Repositories;
using CYRETIX.Sequoia.Client.Transportation.Properties;

namespace CYRETIX.Sequoia.Client.Transportation.GridBuilders
{
	public class ScreeningMethodsGridBuilder : SequoiaEntityGridBuilderBase
	{
		protected override void ConfigureColumns()
		{
			// The cell stores the "Code-Description" string that the repository produces.
			GridViewAdapter.AddColumn(Resources.ScreeningMethodColumnCaption, Utilities.GetMemberName((ScreeningMethodViewObject x) => x.ScreeningMethod), 300).DefaultPosition(100).Repository(new ScreeningMethodRepository()).DefaultVisible(true).CreateColumn();
			// There is no repository here, so this column is plain free-text entry.
			GridViewAdapter.AddColumn(Resources.OtherScreeningMethodColumnCaption, Utilities.GetMemberName((ScreeningMethodViewObject x) => x.OtherScreeningMethod), 350).DefaultPosition(200).DefaultVisible(true).CreateColumn();
		}

		protected override void ConfigureGridSettings()
		{
			GridViewAdapter.AllowMultipleRowSelect = false;
			GridViewAdapter.AllowColumnCustomisation = false;
			GridViewAdapter.ShowBorder = true;
			// Cells can be edited, unlike the read-only grids.
			GridViewAdapter.ReadOnly = false;
			GridViewAdapter.AllowBestFitOptions = false;
			GridViewAdapter.ContextMenuUri = "contextMenu://ScreeningMethodContextMenu";
			GridViewAdapter.AllowSort = false;
			GridViewAdapter.AllowGroupBy = false;
			// Pressing down on the last row does not add a new row.
			GridViewAdapter.AllowNewRowOnDownArrow = false;
			GridViewAdapter.AllowColumnFiltering = false;
			GridViewAdapter.AllowFilterEditing = false;
		}
	}
}
