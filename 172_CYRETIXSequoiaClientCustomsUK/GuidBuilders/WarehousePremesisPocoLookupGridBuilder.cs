/*
 * Lays out a two-column read-only lookup grid of warehouse premises, showing code then name. Field
 * names come from members of IWarehousePremisesLookup. The settings match the supervising office
 * lookup: read-only and single-select, with no grouping, filter editing, column filtering,
 * best-fit or context menus.
 */
namespace CYRETIX.Sequoia.Client.Customs.UK.GuidBuilders
{
    using CYRETIX.Sequoia.Client.Customs.UK.Properties;
    using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
    using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
    using CYRETIX.Common;

    /// <summary>
    /// A class to display a warehouse in a list
    /// </summary>
    public class WarehousePremesisPocoLookupGridBuilder : SequoiaEntityGridBuilderBase
    {
        /// <summary>
        /// Configures the columns.
        /// </summary>
        protected override void ConfigureColumns()
        {
            // The Code member appears under the warehouse-id caption. Positions 10 and 20 place it
            // before the name column.
            GridViewAdapter.AddColumn(Resources.WarehousePremesisPocoLookupGridBuilderWarehouseIdColumnName,
                                      Utilities.GetMemberName<IWarehousePremisesLookup>(x => x.Code), 120)
                .DefaultPosition(10)
                .ReadOnly()
                .CreateColumn();

            GridViewAdapter.AddColumn(Resources.WarehousePremesisPocoLookupGridBuilderNameColumnName,
                                      Utilities.GetMemberName<IWarehousePremisesLookup>(x => x.Name), 200)
                .DefaultPosition(20)
                .ReadOnly()
                .CreateColumn();
        }

        /// <summary>
        /// Configures the grid settings.
        /// </summary>
        protected override void ConfigureGridSettings()
        {
            // Grid-level ReadOnly repeats the column-level ReadOnly() calls, and context menus are
            // disabled outright.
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
