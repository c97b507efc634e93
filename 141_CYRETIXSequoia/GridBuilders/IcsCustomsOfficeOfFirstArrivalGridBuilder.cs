namespace CYRETIX.Sequoia.Client.Ics.GridBuilders
{
    using CYRETIX.Sequoia.Client.Ics.Properties;
    using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;

    /// <summary>
    /// Defines columns to be displayed when browsing the Customs Office of First Arrival look-up
    /// </summary>
    public class IcsCustomsOfficeOfFirstArrivalGridBuilder : SequoiaEntityGridBuilderBase
    {
        /// <summary>
        /// Creates columns to display when binding to entities.
        /// </summary>
        protected override void ConfigureColumns()
        {
            GridViewAdapter.AddColumn(
                Resources.CustomsOfficeOfFirstArrivalGridBuilderOfficeRefColumnCaption, 
                "ReferenceNumber", 75)
                .DefaultPosition(100)
                .DefaultVisible(true)
                .CreateColumn();

            GridViewAdapter.AddColumn(
                Resources.CustomsOfficeOfFirstArrivalGridBuilderNameColumnCaption, 
                "Name", 170)
                .DefaultPosition(200)
                .DefaultVisible(true)
                .CreateColumn();
        }

        /// <summary>
        /// Configures behaviours of grids that will be created by ConfigureAdapter method.
        /// </summary>
        protected override void ConfigureGridSettings()
        {
            GridViewAdapter.AllowMultipleRowSelect = false;
            GridViewAdapter.ShowBorder = true;
            GridViewAdapter.ShowRecordIndicator = false;
            GridViewAdapter.ReadOnly = true;
            GridViewAdapter.AllowColumnFiltering = false;
            GridViewAdapter.AllowBestFitOptions = false;
            GridViewAdapter.AllowColumnCustomisation = true;
            GridViewAdapter.AllowSort = false;
            GridViewAdapter.AllowCustomisationSaving = false;
            GridViewAdapter.AllowGroupBy = false;
        }
    }
}
