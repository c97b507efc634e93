/*
 * Sets up the unassigned agent inventory grid, whose rows are UnassignedAgentInventoryViewObject
 * items showing shed, airports and air waybill references. A first, caption-less column bound to
 * CheckState is the only one marked ReadOnly(false) and the only one excluded from filtering. The
 * grid itself is set read-only and allows several rows to be selected at once.
 */
using CYRETIX.Common;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using CYRETIX.Sequoia.Client.Ncts.Properties;
using CYRETIX.Sequoia.Client.Ncts.UnassignedAgentInventory;

namespace CYRETIX.Sequoia.Client.Ncts.GridBuilders
{
	/// <summary>
	/// Used by unassigned agent inventory grid.
	/// </summary>
	public class UnassignedAgentInventoryGridBuilder : SequoiaEntityGridBuilderBase
	{
		protected override void ConfigureColumns()
		{
            // string.Empty leaves the header of the check column blank. AllowFilter(false) keeps
            // the check state out of column filtering.
            GridViewAdapter.AddColumn(string.Empty, Utilities.GetMemberName((UnassignedAgentInventoryViewObject x) => x.CheckState), 50)
                .DefaultPosition(100)
                .ReadOnly(false)
                .AllowFilter(false)
                .CreateColumn();

            // The data columns call neither ReadOnly nor AllowFilter, so they rely on the
            // grid-wide settings below.
            GridViewAdapter.AddColumn(Resources.ShedColumnCaption, Utilities.GetMemberName((UnassignedAgentInventoryViewObject x) => x.ShedCode), 60)
				.DefaultPosition(200)
				.CreateColumn();
			
			GridViewAdapter.AddColumn(Resources.AirportOfArrivalColumnCaption, Utilities.GetMemberName((UnassignedAgentInventoryViewObject x) => x.AirportOfArrival), 60)
				.DefaultPosition(300)
				.CreateColumn();

			GridViewAdapter.AddColumn(Resources.MasterAwbColumnCaption, Utilities.GetMemberName((UnassignedAgentInventoryViewObject x) => x.AirWaybillMaster), 100)
				.DefaultPosition(400)
				.CreateColumn();

			GridViewAdapter.AddColumn(Resources.HouseAwbColumnCaption, Utilities.GetMemberName((UnassignedAgentInventoryViewObject x) => x.AirWaybillHouse), 80)
				.DefaultPosition(500)
				.CreateColumn();

            // Split is given 45, the narrowest width in this grid.
            GridViewAdapter.AddColumn(Resources.SplitReferenceColumnCaption, Utilities.GetMemberName((UnassignedAgentInventoryViewObject x) => x.Split), 45)
				.DefaultPosition(600)
				.CreateColumn();

			GridViewAdapter.AddColumn(Resources.OriginAirportColumnCaption, Utilities.GetMemberName((UnassignedAgentInventoryViewObject x) => x.AirportOfOrigin), 60)
				.DefaultPosition(700)
				.CreateColumn();

			GridViewAdapter.AddColumn(Resources.DestinationAirportColumnCaption, Utilities.GetMemberName((UnassignedAgentInventoryViewObject x) => x.AirportOfDestination), 60)
				.DefaultPosition(800)
				.CreateColumn();
		}

		protected override void ConfigureGridSettings()
		{
			// Multiple selection is on, unlike the single-select movement and guarantee lists.
			// Sorting is off, so rows keep the order of the bound data.
			GridViewAdapter.AllowMultipleRowSelect = true;
			GridViewAdapter.AllowSort = false;
			GridViewAdapter.ReadOnly = true;
			GridViewAdapter.ShowBorder = false;
			GridViewAdapter.AllowBestFitOptions = false;
			GridViewAdapter.AllowGroupBy = false;
		}
	}
}
