/*
 * Defines the grid for picking available jobs: a selection column bound to IsSelected, then five
 * columns for JobType, JobReference, Origin, Destination and CustomerDisplay, with captions taken
 * from Resources. ConfigureColumns declares each column as one fluent chain from AddColumn to
 * CreateColumn. ConfigureGridSettings sets the grid-wide switches. Both methods override
 * SequoiaEntityGridBuilderBase, which decides when they are called.
 */
using CYRETIX.Sequoia.Client.Ctc.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;

namespace CYRETIX.Sequoia.Client.Ctc.GridBuilders
{
    public class AvailableJobsForCtcMovementGridBuilder : SequoiaEntityGridBuilderBase
    {
        protected override void ConfigureColumns()
        {
            // IsSelected is the only column here marked ReadOnly(false); every other column passes
            // true, so it is the one value a user can change in a row. Default positions step by
            // 100, from 100 here to 600 for the customer column.
            this.GridViewAdapter.AddColumn(string.Empty, "IsSelected", 30)
                .DefaultPosition(100)
                .DefaultVisible(true)
                .ReadOnly(false)
                .CreateColumn();

            this.GridViewAdapter.AddColumn(Resources.AvailableJobForCtcMovementGridBuilderJobTypeColumnCaption, "JobType", 100)
                .DefaultPosition(200)
                .DefaultVisible(true)
                .ReadOnly(true)
                .CreateColumn();

            this.GridViewAdapter.AddColumn(Resources.AvailableJobForCtcMovementGridBuilderJobReferenceColumnCaption, "JobReference", 100)
                .DefaultPosition(300)
                .DefaultVisible(true)
                .ReadOnly(true)
                .CreateColumn();

            this.GridViewAdapter.AddColumn(Resources.AvailableJobForCtcMovementGridBuilderOriginColumnCaption, "Origin", 100)
                .DefaultPosition(400)
                .DefaultVisible(true)
                .ReadOnly(true)
                .CreateColumn();

            this.GridViewAdapter.AddColumn(Resources.AvailableJobForCtcMovementGridBuilderDestinationColumnCaption, "Destination", 100)
                .DefaultPosition(500)
                .DefaultVisible(true)
                .ReadOnly(true)
                .CreateColumn();

            this.GridViewAdapter.AddColumn(Resources.AvailableJobForCtcMovementGridBuilderCustomerColumnCaption, "CustomerDisplay", 100)
                .DefaultPosition(600)
                .DefaultVisible(true)
                .ReadOnly(true)
                .CreateColumn();

        } 
        
        protected override void ConfigureGridSettings()
        {
            // Multiple row selection is on, and grouping, sorting, column filtering and best-fit
            // options are allowed, while column customisation and the saving of customisations are
            // off.
            this.GridViewAdapter.AllowMultipleRowSelect = true;
            this.GridViewAdapter.ShowBorder = true;
            this.GridViewAdapter.ShowRecordIndicator = false;
            // Grid-level ReadOnly is false, which matches the editable IsSelected column; the data
            // columns keep their own ReadOnly(true).
            this.GridViewAdapter.ReadOnly = false;
            this.GridViewAdapter.AllowColumnFiltering = true;
            this.GridViewAdapter.AllowBestFitOptions = true;
            this.GridViewAdapter.AllowColumnCustomisation = false;
            this.GridViewAdapter.AllowSort = true;
            this.GridViewAdapter.AllowCustomisationSaving = false;
            this.GridViewAdapter.AllowGroupBy = true;
        }
    }
}
