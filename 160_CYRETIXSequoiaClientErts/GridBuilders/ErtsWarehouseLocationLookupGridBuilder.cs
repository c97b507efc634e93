/*
 * Configures a read-only, single-select lookup grid of ErtsWarehouseLocation rows with a location
 * code column and a description column. Filtering, grouping, best-fit options and context menus
 * are all turned off, so the grid only offers picking a row.
 */
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Erts.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;

namespace CYRETIX.Sequoia.Client.Erts.GridBuilders
{
    public class ErtsWarehouseLocationLookupGridBuilder : GridBuilderBase
    {
        #region overrides

        protected override void ConfigureColumns()
        {
            GridViewAdapter.AddColumn(Resources.LookupGridBuilderLocationCodeColumnCaption, EntityPropertyDescriptors.ErtsWarehouseLocation.Location.Name, 70).DefaultPosition(0).DefaultVisible(true).CreateColumn();
            // Binds to the Description_ property named by EntityPropertyDescriptors.
            GridViewAdapter.AddColumn(Resources.LookupGridBuilderDescriptionColumnCaption, EntityPropertyDescriptors.ErtsWarehouseLocation.Description_.Name, 200).DefaultPosition(10).DefaultVisible(true).CreateColumn();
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
