/*
 * Configures an editable grid of ExternalJobReference rows with two columns: the reference type
 * code and the reference number.
 */
using CYRETIX.Common;
using CYRETIX.Sequoia.Client.Job.DataModel;
using CYRETIX.Sequoia.Client.Job.GridBuilders.Repository;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using CYRETIX.Sequoia.Client.Job.Properties;

namespace CYRETIX.Sequoia.Client.Job.GridBuilders
{
    /// <summary>
    /// External Job Reference grid builder
    /// </summary>
    public class ExternalJobReferenceGridBuilder : SequoiaEntityGridBuilderBase
    {
        /// <summary>
        /// Configure grid columns
        /// </summary>
        protected override void ConfigureColumns()
        {
            // The Code cell gets its editor from ExternalJobReferenceTypeRepositoryHandler, while
            // the reference number column below is given no repository handler.
            GridViewAdapter.AddColumn(Resources.ExternalJobTypeText, Utilities.GetMemberName<ExternalJobReference>(x => x.Code), 120)
                .DefaultPosition(100)
                .Repository(new ExternalJobReferenceTypeRepositoryHandler())
                .CreateColumn();

            GridViewAdapter.AddColumn(Resources.ExternalJobReferenceText, Utilities.GetMemberName<ExternalJobReference>(x => x.ReferenceNumber), 120)
                .DefaultPosition(200)
                .CreateColumn();
        }

        /// <summary>
        /// Configure Grid settings
        /// </summary>
        protected override void ConfigureGridSettings()
        {
            // Sorting, column filtering and grouping are all switched off. Column customisation is
            // allowed, but saving that customisation is not.
            GridViewAdapter.AllowSort = false;
            GridViewAdapter.AllowColumnCustomisation = true;
            GridViewAdapter.AllowCustomisationSaving = false;
            GridViewAdapter.AllowColumnFiltering = false;
            // ReadOnly is false here, unlike the list grids, so cells can be edited.
            // AllowNewRowOnDownArrow lets a down-arrow press add a new row.
            GridViewAdapter.ReadOnly = false;
            GridViewAdapter.AllowGroupBy = false;
            GridViewAdapter.AllowMultipleRowSelect = false;
            GridViewAdapter.AllowBestFitOptions = false;
            GridViewAdapter.AllowNewRowOnDownArrow = true;
        }
    }
}
