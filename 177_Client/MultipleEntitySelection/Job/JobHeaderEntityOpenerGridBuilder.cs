/*
 * Builds a read-only grid with one column, showing each candidate's JobReference. It allows
 * sorting and best fit, allows only one row to be selected, and turns off filtering, grouping and
 * column customisation.
 */
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using CYRETIX.Sequoia.Controls.WinForms;

namespace CYRETIX.Sequoia.Client.Infrastructure.MultipleEntitySelection.Job
{
    public class JobHeaderEntityOpenerGridBuilder : SequoiaEntityGridBuilderBase
    {

        protected override void ConfigureColumns()
        {
            // Binds to the JobReference property of each row object with a width of 120, and the
            // column is visible by default.
            GridViewAdapter.AddColumn("Job Reference", "JobReference", 120).DefaultPosition(100).DefaultVisible(true).CreateColumn();
        }

        protected override void ConfigureGridSettings()
        {
            // Single-row selection fits the opener presenter, which reads only the first selected
            // row.
            GridViewAdapter.AllowMultipleRowSelect = false;
            GridViewAdapter.ShowBorder = true;
            GridViewAdapter.ReadOnly = true;
            GridViewAdapter.AllowBestFitOptions = true;
            GridViewAdapter.AllowColumnCustomisation = false;
            GridViewAdapter.AllowSort = true;
            GridViewAdapter.AllowColumnFiltering = false;
            GridViewAdapter.AllowCustomisationSaving = false;
            GridViewAdapter.AllowGroupBy = false;
        }
    }
}
