/*
 * Sets up a one-column editable grid of itinerary countries. It builds on the DevForce
 * GridBuilderBase and takes its field name from EntityPropertyDescriptors instead of a lambda over
 * an interface.
 */
namespace CYRETIX.Sequoia.Client.Ncts.GridBuilders
{
    using CYRETIX.Sequoia.BusinessObjectModel;
    using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;
    using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder.Repository;
    using CYRETIX.Sequoia.Client.Ncts.Properties;

    public class NctsDeclarationRoutingGridBuilder : GridBuilderBase
    {
        protected override void ConfigureColumns()
        {
            var propertyName = EntityPropertyDescriptors.NctsItinerary.Country;

            // Attaches CountryRepositoryHandler as the column's repository for entering a country.
            this.GridViewAdapter.AddColumn(Resources.NctsDeclarationRoutingColumnCaption, propertyName.Name, 100)
                .DefaultPosition(100)
                .Repository(new CountryRepositoryHandler())
                .CreateColumn();
        }

        /// <summary>
        /// AllowNewRowOnDownArrow lets a user add a row by pressing down on the last row.
        /// PreventTabbingAwayFromGrid keeps Tab inside the grid.
        /// </summary>
        protected override void ConfigureGridSettings()
        {
            this.GridViewAdapter.AllowSort = false;
            this.GridViewAdapter.AllowColumnCustomisation = false;
            this.GridViewAdapter.AllowColumnFiltering = false;
            this.GridViewAdapter.ReadOnly = false;
            this.GridViewAdapter.AllowGroupBy = false;
            this.GridViewAdapter.AllowMultipleRowSelect = false;
            this.GridViewAdapter.AllowBestFitOptions = false;
            this.GridViewAdapter.AllowNewRowOnDownArrow = true;
            this.GridViewAdapter.ShowBorder = true;
            this.GridViewAdapter.PreventTabbingAwayFromGrid = true;
        }
    }
}
