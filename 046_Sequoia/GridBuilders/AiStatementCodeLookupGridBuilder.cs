/*
 * Configures a read-only, single-selection grid for AI statement code lookups, with visible Code,
 * Description and AdditionalDetails columns of widths 80, 180 and 200 at positions 100, 200 and
 * 300. Column filtering and customisation are on, while sorting, grouping, best-fit options and
 * saving of customisation are off.
 */
using System.ComponentModel;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

namespace CYRETIX.Sequoia.Client.Core.GridBuilders
{
    public class AiStatementCodeLookupGridBuilder : SequoiaEntityGridBuilderBase<IAiStatementCodeLookup>
    {
        protected override void ConfigureColumns()
        {
            // Field names here are literal strings, so they must match the IAiStatementCodeLookup
            // property names exactly or the column shows no data.
            GridViewAdapter.AddColumn(Properties.Resources.AiStatementCodeLookupGridBuilderCodeColumnCaption, "Code", 80).DefaultPosition(100).DefaultVisible(true).CreateColumn();

            GridViewAdapter.AddColumn(Properties.Resources.AiStatementCodeLookupGridBuilderDescriptionColumnCaption, "Description", 180).DefaultPosition(200).DefaultVisible(true).CreateColumn();

            GridViewAdapter.AddColumn(Properties.Resources.AiStatementCodeLookupGridBuilderAdditionalDetailsColumnCaption, "AdditionalDetails", 200).DefaultPosition(300).DefaultVisible(true).CreateColumn();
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
            GridViewAdapter.AllowSort = false;
            GridViewAdapter.AllowCustomisationSaving = false;
            GridViewAdapter.AllowGroupBy = false;
        }
    }
}
