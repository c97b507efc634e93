/*
 * Configures a read-only, single-selection grid for document code lookups, with visible Code,
 * Description and AdditionalDetails columns of widths 60, 200 and 200 at positions 100, 200 and
 * 300. Sorting, column filtering and customisation are on, while grouping, best-fit options and
 * saving of customisation are off.
 */
using System.Linq.Expressions;

using CYRETIX.Common;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Client.Core.Properties;

namespace CYRETIX.Sequoia.Client.Core.GridBuilders
{
    /// <summary>
    /// Derives from the non-generic grid builder base, so the lookup type appears only in the
    /// member expressions below.
    /// </summary>
    public class DocumentCodeLookupGridBuilder : SequoiaEntityGridBuilderBase
    {
        protected override void ConfigureColumns()
        {
            // Field names come from ICdsDocumentCodeLookup through member expressions, so renaming
            // a property renames the bound field with it instead of leaving a stale string.
            GridViewAdapter.AddColumn(Resources.DocumentCodeLookupGridBuilderCodeColumnCaption,
                                      Utilities.GetMemberName<ICdsDocumentCodeLookup>(x => x.Code), 60)
                                      .DefaultPosition(100).DefaultVisible(true).CreateColumn();

            GridViewAdapter.AddColumn(Resources.DocumentCodeLookupGridBuilderDescriptionColumnCaption,
                                      Utilities.GetMemberName<ICdsDocumentCodeLookup>(x => x.Description), 200)
                                      .DefaultPosition(200).DefaultVisible(true).CreateColumn();

            GridViewAdapter.AddColumn(Resources.DocumentCodeLookupGridBuilderAdditionalDetailsColumnCaption,
                                      Utilities.GetMemberName<ICdsDocumentCodeLookup>(x => x.AdditionalDetails), 200)
                                      .DefaultPosition(300).DefaultVisible(true).CreateColumn();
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
            GridViewAdapter.AllowSort = true;
            GridViewAdapter.AllowCustomisationSaving = false;
            GridViewAdapter.AllowGroupBy = false;
        }
    }
}
