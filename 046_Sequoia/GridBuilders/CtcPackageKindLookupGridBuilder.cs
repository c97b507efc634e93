/*
 * Builds a read-only package-kind lookup grid with a code column and a description column. Unlike
 * the other grids in this document, it turns filtering and sorting off, and it uses its own
 * resource captions and widths of 80 and 180.
 */
using System.Linq.Expressions;

using CYRETIX.Common;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

namespace CYRETIX.Sequoia.Client.Core.GridBuilders
{
    public class CtcPackageKindLookupGridBuilder : SequoiaEntityGridBuilderBase
    {
        protected override void ConfigureColumns()
        {
            // The fields are given as the literal strings "Code" and "Description", so they must
            // match the property names on the bound rows exactly, and the compiler does not check
            // them.
            GridViewAdapter.AddColumn(Core.Properties.Resources.CtcPackageKindLookupGridBuilderCodeColumnCaption,
                                      "Code", 80)
                .DefaultPosition(100).DefaultVisible(true).CreateColumn();

            GridViewAdapter.AddColumn(Core.Properties.Resources.CtcPackageKindLookupGridBuilderDescriptionColumnCaption,
                                      "Description", 180)
                                      .DefaultPosition(200).DefaultVisible(true).CreateColumn();
        }

        protected override void ConfigureGridSettings()
        {
            // Only one row can be selected, and the grid is read-only.
            GridViewAdapter.AllowMultipleRowSelect = false;

            GridViewAdapter.ShowBorder = true;
            GridViewAdapter.ShowRecordIndicator = false;
            GridViewAdapter.ReadOnly = true;

            // Filtering and sorting are off, so rows keep the order in which they were supplied.
            GridViewAdapter.AllowColumnFiltering = false;
            GridViewAdapter.AllowBestFitOptions = false;
            GridViewAdapter.AllowColumnCustomisation = true;
            GridViewAdapter.AllowSort = false;
            GridViewAdapter.AllowCustomisationSaving = false;
            GridViewAdapter.AllowGroupBy = false;
        }
    }
}
