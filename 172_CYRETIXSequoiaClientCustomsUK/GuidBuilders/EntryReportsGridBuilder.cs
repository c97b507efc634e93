/*
 * Sets up a read-only grid of ReportEntryViewObject rows that shows each report's name and its
 * creation time. Sorting and multi-row selection are on, and other customisation is off.
 */
using CYRETIX.Common;
using CYRETIX.Sequoia.Client.Customs.UK.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using CYRETIX.Sequoia.Client.Customs.UK.Printing;

namespace CYRETIX.Sequoia.Client.Customs.UK.GuidBuilders
{
    public class EntryReportsGridBuilder : SequoiaEntityGridBuilderBase 
    {
        protected override void ConfigureColumns()
        {
            // GetMemberName reads the member name from the lambda, so the column key follows the
            // property if the property is renamed.
            GridViewAdapter.AddColumn(Resources.EntryReportsGridBuilderReportNameColumn, Utilities.GetMemberName<ReportEntryViewObject>(x => x.Name), 350)
                            .DefaultPosition(0)
                            .CreateColumn();

            GridViewAdapter.AddColumn(Resources.EntryReportsGridBuilderDatedColumn, Utilities.GetMemberName<ReportEntryViewObject>(x => x.CreatedOn), 120)
                            .DefaultPosition(100)
                            .Mask(CYRETIXMaskType.DateTime, "G")
                            .CreateColumn();
        }

        protected override void ConfigureGridSettings()
        {
            GridViewAdapter.AllowSort = true;
            GridViewAdapter.AllowColumnCustomisation = false;
            GridViewAdapter.AllowColumnFiltering = false;
            GridViewAdapter.ReadOnly = true;
            GridViewAdapter.AllowGroupBy = false;
            // Unlike the declaration search grid, this grid lets several rows be selected at once.
            GridViewAdapter.AllowMultipleRowSelect = true;
            GridViewAdapter.AllowBestFitOptions = false;
            GridViewAdapter.AllowNewRowOnDownArrow = false;
            GridViewAdapter.ShowBorder = true;
        }
    }
}
