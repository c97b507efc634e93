/*
 * Sets up a read-only, sortable grid with one Description column bound to INctsStatusLookup,
 * through the two SequoiaEntityGridBuilderBase overrides.
 */
namespace CYRETIX.Sequoia.Client.Ncts.GridBuilders
{
    using CYRETIX.Common;
    using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
    using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

    public class NctsStatusGridBuilder : SequoiaEntityGridBuilderBase
    {
        protected override void ConfigureColumns()
        {
            // The caption is the literal "Description", not a Resources entry as in the other
            // builders here.
            this.GridViewAdapter.AddColumn("Description", Utilities.GetMemberName<INctsStatusLookup>(x => x.Description), 200)
                .DefaultPosition(10)
                .ReadOnly(true)
                .CreateColumn();
        }

        /// <summary>
        /// Users cannot customise columns here, but best-fit and sorting are available.
        /// </summary>
        protected override void ConfigureGridSettings()
        {
            this.GridViewAdapter.AllowMultipleRowSelect = false;
            this.GridViewAdapter.ShowBorder = false;
            this.GridViewAdapter.ShowRecordIndicator = false;
            this.GridViewAdapter.ReadOnly = true;
            this.GridViewAdapter.AllowColumnFiltering = false;
            this.GridViewAdapter.AllowBestFitOptions = true;
            this.GridViewAdapter.AllowColumnCustomisation = false;
            this.GridViewAdapter.AllowSort = true;
            this.GridViewAdapter.AllowCustomisationSaving = true;
            this.GridViewAdapter.AllowGroupBy = false;
        }
    }
}
