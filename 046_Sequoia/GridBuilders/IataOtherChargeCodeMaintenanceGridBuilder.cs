/*
 * Configures a two-column grid over IIataOtherChargeCodeMaintenance items, with the description
 * first and the code second. Its settings make the grid read-only and turn off grouping, filter
 * editing, column filtering, best-fit options, context menus and multi-row selection.
 */
namespace CYRETIX.Sequoia.Client.Core.GridBuilders
{
    using CYRETIX.Common;
    using CYRETIX.Sequoia.Client.Core.Properties;
    using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
    using CYRETIX.Sequoia.Common.Domain.Entities.Transportation;

    public class IataOtherChargeCodeMaintenanceGridBuilder : SequoiaEntityGridBuilderBase
    {
        protected override void ConfigureColumns()
        {
            // GetMemberName takes the property as a lambda over the interface, so no property name
            // is written as a string. Description gets position 0 and the widest argument, 300,
            // placing it ahead of the code at 10.
            this.GridViewAdapter.AddColumn(Resources.LookupGridBuilderDescriptionColumnCaption, Utilities.GetMemberName<IIataOtherChargeCodeMaintenance>(x => x.Description), 300)
                                .DefaultPosition(0)
                                .CreateColumn();

            this.GridViewAdapter.AddColumn(Resources.LookupGridBuilderCodeColumnCaption, Utilities.GetMemberName<IIataOtherChargeCodeMaintenance>(x => x.Code), 75)
                               .DefaultPosition(10)
                               .CreateColumn();
        }

        /// <summary>
        /// Seven flags are set here, against three in the agent grid, so this grid also gives up
        /// column filtering, best-fit options, context menus and multi-row selection.
        /// </summary>
        protected override void ConfigureGridSettings()
        {
            this.GridViewAdapter.ReadOnly = true;
            this.GridViewAdapter.AllowGroupBy = false;
            this.GridViewAdapter.AllowFilterEditing = false;
            this.GridViewAdapter.AllowColumnFiltering = false;
            this.GridViewAdapter.AllowBestFitOptions = false;
            this.GridViewAdapter.DisableContextMenus = true;
            this.GridViewAdapter.AllowMultipleRowSelect = false;
        }
    }
}
