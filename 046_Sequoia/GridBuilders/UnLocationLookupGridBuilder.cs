/*
 * Sets up the read-only UN location lookup grid. It shows the IATA port code under the generic
 * code caption at width 70 and the name at width 200, and turns off grouping, filtering, best fit,
 * context menus and multi-select.
 */
using static CYRETIX.Sequoia.BusinessObjectModel.EntityPropertyDescriptors;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Core.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;

namespace CYRETIX.Sequoia.Client.Core.GridBuilders
{
	public class UnLocationLookupGridBuilder : GridBuilderBase
    {
        protected override void ConfigureColumns()
        {
			UnLocationPropertyDescriptor unLocation = EntityPropertyDescriptors.UnLocation;

            // The code caption is bound to IataPortCode rather than Code;
            // UnLocationLookupCodeGridBuilder overrides this method to bind Code instead.
            GridViewAdapter.AddColumn(Resources.LookupGridBuilderCodeColumnCaption, unLocation.IataPortCode.Name, 70)
                .DefaultPosition(0)
                .DefaultVisible()
                .CreateColumn();

			GridViewAdapter.AddColumn(Resources.LookupGridBuilderNameColumnCaption, unLocation.Name_.Name, 200)
				.DefaultPosition(1)
				.DefaultVisible()
                .CreateColumn();
        }

        protected override void ConfigureGridSettings()
        {
            // A subclass that overrides only ConfigureColumns inherits these settings unchanged.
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
