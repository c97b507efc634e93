/*
 * Builds a read-only grid of vehicle registrations. Its two columns have literal captions rather
 * than resource strings, and its context menus are disabled.
 */
using CYRETIX.Common;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using CYRETIX.Sequoia.Common.Domain.Entities.Transportation;

namespace CYRETIX.Sequoia.Client.Transportation.GridBuilders
{
	public class VehicleRegistrationGridBuilder : SequoiaEntityGridBuilderBase
	{
		protected override void ConfigureColumns()
		{
			// The columns are read-only themselves as well as through the grid-wide setting. Their
			// positions are 10 and 20.
			GridViewAdapter.AddColumn("Registration", Utilities.GetMemberName((IVehicleRegistration x) => x.Registration), 125).DefaultPosition(10).ReadOnly(true).CreateColumn();
			GridViewAdapter.AddColumn("Description", Utilities.GetMemberName((IVehicleRegistration x) => x.Description), 400).DefaultPosition(20).ReadOnly(true).CreateColumn();
		}

		protected override void ConfigureGridSettings()
		{
			GridViewAdapter.ReadOnly = true;
			GridViewAdapter.AllowGroupBy = false;
			GridViewAdapter.AllowFilterEditing = false;
			GridViewAdapter.AllowColumnFiltering = false;
			GridViewAdapter.AllowBestFitOptions = false;
			// The grid turns context menus off entirely instead of naming a menu URI.
			GridViewAdapter.DisableContextMenus = true;
		    GridViewAdapter.AllowMultipleRowSelect = false;
		}
	}
}
