/*
 * Sets up a read-only, single-selection lookup grid with three columns, Code, Type and
 * Description, in display order 100 to 300. Filtering and column customisation are allowed, while
 * sorting, grouping, best-fit options and saving of customisation are not.
 */
using System.ComponentModel;
using CYRETIX.Sequoia.Client.Core.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using System;

namespace CYRETIX.Sequoia.Client.Core.GridBuilders
{
    public class AdditionsDeductionsLookupGridBuilder : SequoiaEntityGridBuilderBase
    {
        protected override void ConfigureColumns()
        {
            // These field names are string literals, so they must be kept in step by hand with the
            // property names of the rows bound to this grid.
            GridViewAdapter.AddColumn(Resources.AdditionsDeductionsLookupGridBuilderCodeColumnCaption, "Code", 80)
               .DefaultPosition(100)
               .DefaultVisible(true)
               .CreateColumn();

            GridViewAdapter.AddColumn(Resources.AdditionsDeductionsLookupGridBuilderTypeColumnCaption, "Type", 80)
               .DefaultPosition(200)
               .DefaultVisible(true)
               .CreateColumn();

            GridViewAdapter.AddColumn(Resources.AdditionsDeductionsLookupGridBuilderDescriptionColumnCaption, "Description", 180)
              .DefaultPosition(300)
              .DefaultVisible(true)
              .CreateColumn();
        }

        protected override void ConfigureGridSettings()
        {
            GridViewAdapter.AllowMultipleRowSelect = false;
            GridViewAdapter.ShowBorder = true;
            GridViewAdapter.ShowRecordIndicator = false;
            GridViewAdapter.ReadOnly = true;
            GridViewAdapter.AllowColumnFiltering = true;
            GridViewAdapter.AllowBestFitOptions = false;
            GridViewAdapter.AllowColumnCustomisation = true;
            // Sorting is switched off here, whereas the account lookup grid allows it.
            GridViewAdapter.AllowSort = false;
            GridViewAdapter.AllowCustomisationSaving = false;
            GridViewAdapter.AllowGroupBy = false;
        }

    }
}
