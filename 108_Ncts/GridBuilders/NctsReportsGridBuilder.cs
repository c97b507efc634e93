/*
 * Builds a read-only, sortable grid of NCTS report entries with a name column and a creation date
 * column, both named from NctsReportEntryViewObject through member-name lambdas.
 */
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using CYRETIX.Sequoia.Client.Ncts.Printing;
using CYRETIX.Sequoia.Client.Ncts.Properties;

namespace CYRETIX.Sequoia.Client.Ncts.GridBuilders
{
   /// <summary>
   /// Implementation of grid builder for Ncts report entries to be displayed in grid.
   /// </summary>
   public class NctsReportsGridBuilder : SequoiaEntityGridBuilderBase
   {
      protected override void ConfigureColumns()
      {
         // The "G" pattern shows the date with the long time, seconds included, so reports created
         // within the same minute can still be told apart.
         GridViewAdapter
            .AddColumn(Resources.NctsReportsGridBuilderReportNameColumn, CYRETIX.Common.Utilities.GetMemberName<NctsReportEntryViewObject>(x => x.Name), 350)
            .DefaultPosition(0)
            .CreateColumn()
            .AddColumn(Resources.NctsReportsGridBuilderDatedColumn, CYRETIX.Common.Utilities.GetMemberName<NctsReportEntryViewObject>(x => x.CreatedOn), 120)
            .DefaultPosition(100)
            .Mask(CYRETIXMaskType.DateTime, "G")
            .CreateColumn();
      }

      protected override void ConfigureGridSettings()
      {
         // Sorting stays on, while editing, grouping, filtering, column customisation, best-fit
         // and adding rows from the down arrow are all turned off.
         GridViewAdapter.AllowSort = true;
         GridViewAdapter.AllowColumnCustomisation = false;
         GridViewAdapter.AllowColumnFiltering = false;
         GridViewAdapter.ReadOnly = true;
         GridViewAdapter.AllowGroupBy = false;
         GridViewAdapter.AllowMultipleRowSelect = false;
         GridViewAdapter.AllowBestFitOptions = false;
         GridViewAdapter.AllowNewRowOnDownArrow = false;
         GridViewAdapter.ShowBorder = true;
      }
   }
}
