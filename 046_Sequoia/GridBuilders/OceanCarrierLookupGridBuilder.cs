/*
 * Configures the read-only ocean carrier lookup grid. It shows a visible code column 70 wide with
 * a regular-expression mask and a visible name column 200 wide, and disables editing, grouping,
 * filtering, best fit, context menus and multi-select.
 */
using static CYRETIX.Sequoia.BusinessObjectModel.EntityPropertyDescriptors;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Core.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Enums;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;

namespace CYRETIX.Sequoia.Client.Core.GridBuilders
{
	public class OceanCarrierLookupGridBuilder : GridBuilderBase
    {
        protected override void ConfigureColumns()
        {
            OceanCarrierPropertyDescriptor oceanCarrier = EntityPropertyDescriptors.OceanCarrier;

			GridViewAdapter.AddColumn(Resources.LookupGridBuilderCodeColumnCaption, oceanCarrier.Code.Name, 70)
                .DefaultPosition(0)
				.Mask(CYRETIXMaskType.RegEx,"^[A-Za-z0-9]{2,4}$")
                .DefaultVisible()
                .CreateColumn();

            // Position 1 places the name directly after the code at 0.
            GridViewAdapter.AddColumn(Resources.LookupGridBuilderNameColumnCaption, oceanCarrier.Name_.Name, 200)
				.DefaultPosition(1)
                .DefaultVisible()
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
    }
}
