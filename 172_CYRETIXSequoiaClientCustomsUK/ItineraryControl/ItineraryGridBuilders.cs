// Written for the build: the grids the module registers for the itinerary (routing) control, "grid://itinerariesList" that
// ItineraryController builds and "grid://itinerariesList/lookupGrid" that ItineraryCountryRepositoryHandler opens its country
// lookup with; no file of the first commit holds them (108's RoutingGridBuilder/RoutingCountryLookupGridBuilder are the NCTS twins).
namespace CYRETIX.Sequoia.Client.Customs.UK.ItineraryControl
{
    using CYRETIX.Common;
    using CYRETIX.Sequoia.BusinessObjectModel;
    using CYRETIX.Sequoia.Client.Customs.UK.Properties;
    using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;

    /// <summary>
    /// An editable itinerary grid with one country column. Its field name comes from
    /// Utilities.GetMemberName on the Country member of ItineraryViewObject, so renaming that
    /// property fails to compile instead of silently breaking the binding.
    /// </summary>
    public class ItineraryGridBuilder : GridBuilderBase
    {
        protected override void ConfigureColumns()
        {
            // Each call to ConfigureColumns creates its own ItineraryCountryRepositoryHandler and
            // passes it to the column's Repository.
            GridViewAdapter.AddColumn(Resources.CountryLookupChiefCodeColumnName, Utilities.GetMemberName<ItineraryViewObject>(x => x.Country), 90)
                .DefaultPosition(0)
                .DefaultVisible(true)
                .Repository(new ItineraryCountryRepositoryHandler())
                .CreateColumn();
        }

        protected override void ConfigureGridSettings()
        {
            // Unlike the lookup grids, this one is editable. Sorting and column customisation are
            // off, so rows keep the order they are held in and the layout stays fixed.
            // AllowNewRowOnDownArrow lets a down-arrow keypress add a new row.
            GridViewAdapter.AllowSort = false;
            GridViewAdapter.AllowColumnCustomisation = false;
            GridViewAdapter.AllowColumnFiltering = false;
            GridViewAdapter.ReadOnly = false;
            GridViewAdapter.AllowGroupBy = false;
            GridViewAdapter.AllowMultipleRowSelect = false;
            GridViewAdapter.AllowBestFitOptions = false;
            GridViewAdapter.AllowNewRowOnDownArrow = true;
            GridViewAdapter.ShowBorder = true;
        }
    }

    /// <summary>
    /// A read-only country lookup with a chief code column and a name column, single-row selection
    /// and no context menus. Its code column shares its caption resource with the itinerary grid's
    /// country column.
    /// </summary>
    public class ItineraryCountryLookupGridBuilder : GridBuilderBase
    {
        protected override void ConfigureColumns()
        {
            EntityPropertyDescriptors.CountryPropertyDescriptor countryDescriptor = EntityPropertyDescriptors.Country;
            GridViewAdapter.AddColumn(Resources.CountryLookupChiefCodeColumnName, countryDescriptor.ChiefCode.Name, 70).DefaultPosition(0).DefaultVisible(true).CreateColumn();
            GridViewAdapter.AddColumn(Resources.LookupGridBuilderNameColumnCaption, countryDescriptor.CountryName.Name, 200).DefaultPosition(1).DefaultVisible(true).CreateColumn();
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
