/*
 * Configures a three-column shed lookup grid with code, port and name at positions 0, 10 and 20,
 * all visible. The settings match the other lookup grids: read-only, one selectable row, and
 * grouping, filter editing, column filtering, best-fit options and context menus off.
 */
using System.ComponentModel;

using static CYRETIX.Sequoia.BusinessObjectModel.EntityPropertyDescriptors;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Core.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Enums;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;

namespace CYRETIX.Sequoia.Client.Core.GridBuilders
{
	public class ShedLookupGridBuilder : GridBuilderBase
	{
		#region Protected Methods

		protected override void ConfigureColumns()
		{
			ShedPropertyDescriptor shed = EntityPropertyDescriptors.Shed;

			GridViewAdapter
				.AddColumn(Resources.LookupGridBuilderCodeColumnCaption, shed.Code.Name, 70)
				.DefaultPosition(0)
				.DefaultVisible(true)
				.CreateColumn();

			// The port column's field name comes from the IataPortCode descriptor reached through
			// shed.UnLocation, not from a string.Format path. It therefore depends on what that
			// nested descriptor's Name returns.
			GridViewAdapter
				.AddColumn(Resources.LookupGridBuilderPortColumnCaption, shed.UnLocation.IataPortCode.Name, 40)
				.DefaultPosition(10)
				.DefaultVisible(true)
				.CreateColumn();

			GridViewAdapter
				.AddColumn(Resources.LookupGridBuilderNameColumnCaption, shed.Name_.Name, 160)
				.DefaultPosition(20)
				.DefaultVisible(true)
				.CreateColumn();
		}

		protected override void ConfigureGridSettings()
		{
			GridViewAdapter.ReadOnly = true;
			GridViewAdapter.AllowGroupBy = false;
			GridViewAdapter.AllowFilterEditing = false;
			GridViewAdapter.AllowColumnFiltering = false;
			GridViewAdapter.AllowBestFitOptions = false;
			GridViewAdapter.DisableContextMenus = true;
			GridViewAdapter.AllowMultipleRowSelect = false;
		}

		#endregion
	}
}
