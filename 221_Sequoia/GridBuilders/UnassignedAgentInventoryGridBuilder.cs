/*
 * Builds a read-only, single-select, filterable grid of UnassignedAgentInventoryViewObject rows
 * with seven columns: shed, master, house, split, origin, destination and goods description.
 * ConfigureColumns binds each column to a view-object property by name. It gives each column a
 * caption from Resources, a number after the field name, a default position and default
 * visibility. ConfigureGridSettings then applies the grid-wide flags; both methods override
 * SequoiaEntityGridBuilderBase hooks.
 */
using CYRETIX.Common;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using CYRETIX.Sequoia.Client.Job.MaintainInventoryTask;
using CYRETIX.Sequoia.Client.Job.Properties;


namespace CYRETIX.Sequoia.Client.Job.GridBuilders
{
    public class UnassignedAgentInventoryGridBuilder : SequoiaEntityGridBuilderBase
    {
        protected override void ConfigureColumns()
        {
            // Each field name is taken from a lambda over the view object through
            // Utilities.GetMemberName instead of a literal, so the binding names an existing
            // property. DefaultPosition steps by 100 from 100 to 700, in the same order the
            // columns are added.
            GridViewAdapter.AddColumn(Resources.UnassignedAgentInventoryGridBuilderShedColumn,
                Utilities.GetMemberName<UnassignedAgentInventoryViewObject>(x => x.Shed), 70)
                .DefaultPosition(100)
                .DefaultVisible()
                .CreateColumn();

            GridViewAdapter.AddColumn(Resources.UnassignedAgentInventoryGridBuilderMasterColumn,
                Utilities.GetMemberName<UnassignedAgentInventoryViewObject>(x => x.Master), 100)
                .DefaultPosition(200)
                .DefaultVisible()
                .CreateColumn();

            GridViewAdapter.AddColumn(Resources.UnassignedAgentInventoryGridBuilderHouseColumn,
                Utilities.GetMemberName<UnassignedAgentInventoryViewObject>(x => x.House), 80)
                .DefaultPosition(300)
                .DefaultVisible()
                .CreateColumn();

            GridViewAdapter.AddColumn(Resources.UnassignedAgentInventoryGridBuilderSplitColumn,
                Utilities.GetMemberName<UnassignedAgentInventoryViewObject>(x => x.Split), 45)
                .DefaultPosition(400)
                .DefaultVisible()
                .CreateColumn();

            GridViewAdapter.AddColumn(Resources.UnassignedAgentInventoryGridBuilderOriginColumn,
                Utilities.GetMemberName<UnassignedAgentInventoryViewObject>(x => x.Origin), 60)
                .DefaultPosition(500)
                .DefaultVisible()
                .CreateColumn();

            GridViewAdapter.AddColumn(Resources.UnassignedAgentInventoryGridBuilerDestinationColumn,
                Utilities.GetMemberName<UnassignedAgentInventoryViewObject>(x => x.Destination), 60)
                .DefaultPosition(600)
                .DefaultVisible()
                .CreateColumn();

            GridViewAdapter.AddColumn(Resources.UnassignedAgentInventoryGridBuilerGoodsdescriptionColumn,
                Utilities.GetMemberName<UnassignedAgentInventoryViewObject>(x => x.GoodsDescription), 140)
                .DefaultPosition(700)
                .DefaultVisible()
                .CreateColumn();
        }

        protected override void ConfigureGridSettings()
        {
            // Column filtering is switched on while editing is off, so users can narrow the list
            // but not change it, and they can select only one row at a time.
            GridViewAdapter.AllowColumnFiltering = true;
            GridViewAdapter.ReadOnly = true;
            GridViewAdapter.AllowMultipleRowSelect = false;
        }
    }
}
