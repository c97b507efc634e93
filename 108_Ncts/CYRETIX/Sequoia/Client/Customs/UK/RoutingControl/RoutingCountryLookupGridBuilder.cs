/*
 * Sets up a read-only country lookup grid with two visible columns: the ISO code first at width
 * 70, and the country name second at width 200. Each column is bound by the property name taken
 * from the Country descriptor.
 */
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;
using CYRETIX.Sequoia.Client.Ncts.Properties;
using System.ComponentModel;

namespace CYRETIX.Sequoia.Client.Customs.UK.RoutingControl
{
    public class RoutingCountryLookupGridBuilder : GridBuilderBase
    {
        protected override void ConfigureColumns()
        {
            EntityPropertyDescriptors.CountryPropertyDescriptor countryDescriptor = EntityPropertyDescriptors.Country;
            GridViewAdapter.AddColumn(Resources.LookupGridBuilderCodeColumnCaption, countryDescriptor.IsoCode.Name, 70).DefaultPosition(0).DefaultVisible(
                true).CreateColumn();
            GridViewAdapter.AddColumn(Resources.LookupGridBuilderNameColumnCaption, countryDescriptor.CountryName.Name, 200).DefaultPosition(1).
                DefaultVisible(true).CreateColumn();
        }

        protected override void ConfigureGridSettings()
        {
            GridViewAdapter.ReadOnly = true;

            // Grouping, filter editing, column filtering, best-fit and context menus are switched
            // off, and only one row can be selected, which leaves the grid as a plain pick list.
            GridViewAdapter.AllowGroupBy = false;
            GridViewAdapter.AllowFilterEditing = false;
            GridViewAdapter.AllowColumnFiltering = false;
            GridViewAdapter.AllowBestFitOptions = false;

            GridViewAdapter.DisableContextMenus = true;
            GridViewAdapter.AllowMultipleRowSelect = false;
        }
    }
}
