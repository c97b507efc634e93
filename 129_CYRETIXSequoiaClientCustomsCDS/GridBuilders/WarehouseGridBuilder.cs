/*
 * Lays out a read-only lookup of warehouse premises with two columns, code and name, whose member
 * names are taken from the IWarehousePremisesLookup interface. Settings block grouping, column
 * filtering and filter editing, best-fit, context menus and multi-row selection.
 */
using CYRETIX.Common;
using CYRETIX.Sequoia.Client.Customs.CDS.Properties;
using CYRETIX.Sequoia.Client.Infrastructure;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

namespace CYRETIX.Sequoia.Client.Customs.CDS.GridBuilders
{
    /// <summary>
    /// Implements a <see cref="SequoiaEntityGridBuilderBase"/> class for the warehouse premises list.
    /// </summary>
    public class WarehouseGridBuilder : SequoiaEntityGridBuilderBase
    {
        #region Overrides of SequoiaEntityGridBuilderBase

        /// <summary>
        /// Configures the grid columns.
        /// </summary>
        protected override void ConfigureColumns()
        {
            // Neither column calls DefaultVisible, unlike the other builders. The member names
            // come from the interface through lambdas, so the compiler checks them against its
            // Code and Name properties.
            base.GridViewAdapter.AddColumn(Resources.WarehousePremisesGridBuilderPremisesIdColumnName, Utilities.GetMemberName<IWarehousePremisesLookup>(x => x.Code), 120).DefaultPosition(10).ReadOnly(true).CreateColumn();
            base.GridViewAdapter.AddColumn(Resources.WarehousePremisesGridBuilderNameColumnName, Utilities.GetMemberName<IWarehousePremisesLookup>(x => x.Name), 200).DefaultPosition(20).ReadOnly(true).CreateColumn();
        }

        /// <summary>
        /// Configures the grid settings.
        /// </summary>
        protected override void ConfigureGridSettings()
        {
            base.GridViewAdapter.ReadOnly = true;
            base.GridViewAdapter.AllowGroupBy = false;
            base.GridViewAdapter.AllowFilterEditing = false;
            // Both AllowFilterEditing and AllowColumnFiltering are switched off here, whereas the
            // favourites grid sets only the first.
            base.GridViewAdapter.AllowColumnFiltering = false;
            base.GridViewAdapter.AllowBestFitOptions = false;
            base.GridViewAdapter.DisableContextMenus = true;
            base.GridViewAdapter.AllowMultipleRowSelect = false;
        }

        #endregion
    }
}
