/*
 * Builds the grid for previous-document categories. Its captions name a category and a document
 * name, but the columns are bound to the literal fields "Code" and "Description". Filtering and
 * sorting are both off, and the grid is read-only and single-selection.
 */
using CYRETIX.Sequoia.Client.Core.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;

namespace CYRETIX.Sequoia.Client.Core.GridBuilders
{
    public class PreviousDocumentCategoryLookupGridBuilder : SequoiaEntityGridBuilderBase
    {
        protected override void ConfigureColumns()
        {
            // The category caption shows the "Code" field, and the document-name caption below
            // shows "Description".
            GridViewAdapter.AddColumn(Resources.PreviousDocumentCategoryLookupGridBuilderCategoryColumnCaption, "Code", 80)
                .DefaultPosition(100)
                .DefaultVisible(true)
                .CreateColumn();

            GridViewAdapter.AddColumn(Resources.PreviousDocumentCategoryLookupGridBuilderDocumentNameColumnCaption, "Description", 180)
                .DefaultPosition(200)
                .DefaultVisible(true)
                .CreateColumn();
        }

        protected override void ConfigureGridSettings()
        {
            GridViewAdapter.AllowMultipleRowSelect = false;
            GridViewAdapter.ShowBorder = true;
            GridViewAdapter.ShowRecordIndicator = false;
            GridViewAdapter.ReadOnly = true;
            // Neither filtering nor sorting is available on this grid.
            GridViewAdapter.AllowColumnFiltering = false;
            GridViewAdapter.AllowBestFitOptions = false;
            GridViewAdapter.AllowColumnCustomisation = true;
            GridViewAdapter.AllowSort = false;
            GridViewAdapter.AllowCustomisationSaving = false;
            GridViewAdapter.AllowGroupBy = false;
        }
    }
}
