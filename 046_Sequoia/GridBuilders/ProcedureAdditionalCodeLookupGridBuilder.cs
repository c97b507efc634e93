/*
 * Configures the procedure additional code lookup grid bound to ICdsProcedureAdditionalCodeLookup,
 * with the code at position 100 and the description at 200. Its settings differ from the plainer
 * read-only lookups: column filtering and sorting are turned on, and column customisation is
 * allowed but saving it is not. A border is shown, and the record indicator and grouping are off.
 */
namespace CYRETIX.Sequoia.Client.Core.GridBuilders
{
    using CYRETIX.Common;
    using CYRETIX.Sequoia.Client.Core.Properties;
    using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
    using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

    /// <summary>
    /// A Grid Builder class for the Procedure Additional lookup Grid.
    /// This simple grid only displays a Code and a Description.
    /// </summary>
    public class ProcedureAdditionalCodeLookupGridBuilder : SequoiaEntityGridBuilderBase
    {
        /// <summary>
        /// Configure the columns.
        /// </summary>
        protected override void ConfigureColumns()
        {
            // Code
            this.GridViewAdapter.AddColumn(
                Resources.ProcedureAdditionalCodeLookupGridBuilderCodeColumnCaption, Utilities.GetMemberName<ICdsProcedureAdditionalCodeLookup>(x => x.Code), 80)
                .DefaultPosition(100)
                .DefaultVisible(true)
                .CreateColumn();

            // Description
            this.GridViewAdapter.AddColumn(
                Resources.ProcedureAdditionalCodeLookupGridBuilderDescriptionColumnCaption, Utilities.GetMemberName<ICdsProcedureAdditionalCodeLookup>(x => x.Description), 180)
                .DefaultPosition(200)
                .DefaultVisible(true)
                .CreateColumn();
        }

        /// <summary>
        /// Configure the grid settings.
        /// </summary>
        protected override void ConfigureGridSettings()
        {
            // Ten flags are set in this method, and none of them depends on another, so their
            // order does not matter.
            this.GridViewAdapter.AllowMultipleRowSelect = false;
            this.GridViewAdapter.ShowBorder = true;
            this.GridViewAdapter.ShowRecordIndicator = false;
            this.GridViewAdapter.ReadOnly = true;
            // The plainer lookup builders set AllowColumnFiltering to false, but this grid sets it
            // to true and, further down, sets AllowSort to true as well.
            this.GridViewAdapter.AllowColumnFiltering = true;
            this.GridViewAdapter.AllowBestFitOptions = false;
            // AllowColumnCustomisation is true while AllowCustomisationSaving is false, so changes
            // to columns are permitted but the grid is not set to save them.
            this.GridViewAdapter.AllowColumnCustomisation = true;
            this.GridViewAdapter.AllowSort = true;
            this.GridViewAdapter.AllowCustomisationSaving = false;
            this.GridViewAdapter.AllowGroupBy = false;
        }
    }
}
