/*
 * Builds a read-only grid of freight status update details. It has five columns, each bound by
 * property name to FreightStatusUpdateDetailViewObject, with captions from resources, default
 * positions 100 to 500 and fixed widths. The grid-wide settings permit sorting and saved column
 * customisation. They switch off grouping, multi-row selection and best-fit options.
 */
using CYRETIX.Common;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Presenters;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using CYRETIX.Sequoia.Client.Transportation.FreightStatusUpdate;
using CYRETIX.Sequoia.Client.Transportation.Properties;

namespace CYRETIX.Sequoia.Client.Transportation.GridBuilders
{
	public class FreightStatusUpdateGridBuilder : SequoiaEntityGridBuilderBase
	{
		protected override void ConfigureColumns()
		{
			// GetMemberName turns the lambda into the property name string, so renaming the
			// property keeps the binding in step.
			GridViewAdapter.AddColumn(Resources.FreightStatusUpdateGridBuilderCodeColumnCaption, Utilities.GetMemberName((FreightStatusUpdateDetailViewObject x) => x.Code), 80).DefaultPosition(100).DefaultVisible(true).CreateColumn();
			// The mask uses the .NET "g" pattern, which shows the short date and short time
			// together. The column is 140 wide, which leaves room for it.
			GridViewAdapter.AddColumn(Resources.FreightStatusUpdateGridBuilderUpdateColumnCaption, Utilities.GetMemberName((FreightStatusUpdateDetailViewObject x) => x.UpdateTime), 140).DefaultPosition(200).DefaultVisible(true).Mask(CYRETIXMaskType.DateTime, "g").CreateColumn();
			GridViewAdapter.AddColumn(Resources.FreightStatusUpdateGridBuilderPeicesColumnCaption, Utilities.GetMemberName((FreightStatusUpdateDetailViewObject x) => x.Pieces), 80).DefaultPosition(300).DefaultVisible(true).CreateColumn();
			GridViewAdapter.AddColumn(Resources.FreightStatusUpdateGridBuilderWeightColumnCaption, Utilities.GetMemberName((FreightStatusUpdateDetailViewObject x) => x.Weight), 80).DefaultPosition(400).DefaultVisible(true).CreateColumn();
			// The description column gets the widest width, 300, of the five.
			GridViewAdapter.AddColumn(Resources.FreightStatusUpdateGridBuilderDescriptionColumnCaption, Utilities.GetMemberName((FreightStatusUpdateDetailViewObject x) => x.Description), 300).DefaultPosition(500).DefaultVisible(true).CreateColumn();
		}

		protected override void ConfigureGridSettings()
		{
			GridViewAdapter.AllowMultipleRowSelect = false;
			GridViewAdapter.ShowBorder = false;
			// Rows cannot be edited in place, so the grid only displays updates.
			GridViewAdapter.ReadOnly = true;
			GridViewAdapter.AllowBestFitOptions = false;
			GridViewAdapter.AllowColumnCustomisation = true;
			GridViewAdapter.AllowCustomisationSaving = true;
			GridViewAdapter.AllowGroupBy = false;
			GridViewAdapter.AllowSort = true;
			// The context menu is found by this URI string, so it must match the name under which
			// the menu is registered.
			GridViewAdapter.ContextMenuUri = "contextMenu://transportFreightStatusUpdateContextMenu";
		}
	}
}
