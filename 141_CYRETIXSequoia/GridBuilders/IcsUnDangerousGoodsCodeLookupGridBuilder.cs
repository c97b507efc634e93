namespace CYRETIX.Sequoia.Client.Ics.GridBuilders
{
    using CYRETIX.Sequoia.Client.Ics.Properties;
    using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;

    /// <summary>
    /// Defines columns to be displayed with IcsUnDangerousGoodsCode lookup entities in a grid control.
    /// </summary>
    public class IcsUnDangerousGoodsCodeLookupGridBuilder : SequoiaEntityGridBuilderBase
    {
        /// <summary>
        /// Creates columns to display when binding to entities.
        /// </summary>
        protected override void ConfigureColumns()
        {
            GridViewAdapter.AddColumn(
                Resources.IcsUnDangerousGoodsCodeLookupGridBuilderCodeColumnCaption, "Code", 60)
                .DefaultPosition(100)
                .DefaultVisible(true)
                .CreateColumn();

            GridViewAdapter.AddColumn(
                Resources.IcsUnDangerousGoodsCodeLookupGridBuilderDescriptionColumnCaption, "Description", 200)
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
            GridViewAdapter.AllowColumnFiltering = true;
            GridViewAdapter.AllowBestFitOptions = true;
            GridViewAdapter.AllowColumnCustomisation = true;
            GridViewAdapter.AllowSort = true;
            GridViewAdapter.AllowCustomisationSaving = false;
            GridViewAdapter.AllowGroupBy = false;
        }
    }
}
