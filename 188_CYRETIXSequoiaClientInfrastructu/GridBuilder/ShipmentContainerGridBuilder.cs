/*
 * Sets up the shipment container grid as a single editable column for the container number. A
 * regex mask limits what can be typed in it. Sorting, filtering, grouping, customisation, export
 * and context menus are all switched off.
 */
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Enums;
using CYRETIX.Sequoia.Client.Infrastructure.Properties;

namespace CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder
{
    public class ShipmentContainerGridBuilder : GridBuilderBase
    {
        /// <summary>
        /// Configures the containers entity columns.
        /// </summary>
        protected override void ConfigureColumns()
        {
            var shipmentContainerColumns = BusinessObjectModel.EntityPropertyDescriptors.ShipmentContainer;

            // The Number column has width 178 and position 0. The mask accepts 1 to 17 characters:
            // upper-case letters, digits, space and the listed punctuation. Lower-case letters are
            // rejected.
            GridViewAdapter.AddColumn(
                Resources.ShipmentContainersGridColumnCaption, shipmentContainerColumns.Number.Name, 178)
                .DefaultPosition(0)
                .Mask(CYRETIXMaskType.RegEx,
                @"^[A-Z0-9 \.,\-\(\)""/'\+:=\?!&%\*;<>]{1,17}$")
                .CreateColumn();
        }

        protected override void ConfigureGridSettings()
        {
            GridViewAdapter.AllowSort = false;
            GridViewAdapter.AllowColumnCustomisation = false;
            GridViewAdapter.AllowColumnFiltering = false;
            // ReadOnly false keeps the number cells editable, while every other user option below
            // is turned off.
            GridViewAdapter.ReadOnly = false;
            GridViewAdapter.AllowGroupBy = false;
            GridViewAdapter.AllowMultipleRowSelect = false;
            GridViewAdapter.AllowBestFitOptions = false;
            GridViewAdapter.AllowNewRowOnDownArrow = false;
            GridViewAdapter.ShowBorder = true;
            GridViewAdapter.ShowRecordIndicator = false;
            // Also suppresses the export submenu that GridViewMenuHelper would otherwise add.
            GridViewAdapter.DisableExportMenu = true;
            GridViewAdapter.DisableContextMenus = true;
        }
    }
}
