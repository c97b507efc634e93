/*
 * Lays out a read-only lookup grid of supervising offices with four columns from the
 * QuasalixSupervisingOffice descriptors: name, street, city and post code, at positions 0 to 30.
 * Every column passes ReadOnly(true), and none calls DefaultVisible. The grid settings make it
 * read-only and single-select and disable grouping, filter editing, column filtering, best-fit and
 * context menus.
 */
namespace CYRETIX.Sequoia.Client.Customs.UK.GuidBuilders
{
    using CYRETIX.Sequoia.BusinessObjectModel;
    using CYRETIX.Sequoia.Client.Customs.UK.Properties;
    using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;

    /// <summary>
    /// A class to display select a supervising office from a list.
    /// </summary>
    public class SupervisingOfficeLookupGridBuilder : GridBuilderBase
    {
        /// <summary>
        /// Configures the columns.
        /// </summary>
        protected override void ConfigureColumns()
        {
            var hso = EntityPropertyDescriptors.QuasalixSupervisingOffice;

            // The name column comes first but is the narrowest at 75. Street is the widest at 150.
            this.GridViewAdapter.AddColumn(Resources.SupervisingOfficeNameLookupCaption, hso.Name_.Name, 75)
                .DefaultPosition(0)
                .ReadOnly(true)
                .CreateColumn();

            this.GridViewAdapter.AddColumn(Resources.SupervisingOfficeLookupStreetCaption, hso.Street.Name, 150)
                .DefaultPosition(10)
                .ReadOnly(true)
                .CreateColumn();

            this.GridViewAdapter.AddColumn(Resources.SupervisingOfficeLookupCityCaption, hso.City.Name, 100)
                .DefaultPosition(20)
                .ReadOnly(true)
                .CreateColumn();

            this.GridViewAdapter.AddColumn(Resources.SupervisingOfficeLookupPostCodeCaption, hso.PostCode.Name, 100)
                .DefaultPosition(30)
                .ReadOnly(true)
                .CreateColumn();
        }

        /// <summary>
        /// Configures the grid settings.
        /// </summary>
        protected override void ConfigureGridSettings()
        {
            // These settings match WarehousePremesisPocoLookupGridBuilder line for line, so the
            // two lookups behave alike.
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
