/*
 * Sets up an editable two-column grid of AiStatementViewObject rows, each a statement code and its
 * text, with sorting, grouping, filtering, column customisation, best-fit options and multi-row
 * selection switched off.
 */
using CYRETIX.Common;
using CYRETIX.Sequoia.Client.CustomsWarehousing.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using CYRETIX.Sequoia.Client.CustomsWarehousing.StockItemRecordEditor;
namespace CYRETIX.Sequoia.Client.CustomsWarehousing.GridBuilders
{
    public class StockRecordItemAiStatementGridBuilder : SequoiaEntityGridBuilderBase
    {
        protected override void ConfigureColumns()
        {
            // The mask accepts exactly five uppercase letters or digits, so AB12C passes while
            // ab12c or AB12 do not.
            GridViewAdapter.AddColumn(Resources.AiStatementCodeColumnCaption, Utilities.GetMemberName<AiStatementViewObject>(x => x.AiStatementCode), 50).DefaultPosition(100).Mask(CYRETIXMaskType.RegularExpression, @"^[A-Z0-9]{5}$").CreateColumn();

            GridViewAdapter.AddColumn(Resources.StockRecordItemAiStatementTextColumnCaption, Utilities.GetMemberName<AiStatementViewObject>(x => x.AiStatementText), 340).DefaultPosition(200).CreateColumn();
        }

        protected override void ConfigureGridSettings()
        {
            GridViewAdapter.AllowSort = false;
            GridViewAdapter.AllowGroupBy = false;
            GridViewAdapter.AllowColumnFiltering = false;
            GridViewAdapter.AllowColumnCustomisation = false;
            GridViewAdapter.AllowMultipleRowSelect = false;
            GridViewAdapter.ShowBorder = true;
            // Editing stays on and new rows can be added by arrowing down past the last row, so
            // statements are entered directly in the grid.
            GridViewAdapter.ReadOnly = false;
            GridViewAdapter.AllowBestFitOptions = false;
            GridViewAdapter.AllowNewRowOnDownArrow = true;
        }
    }
}
