/*
 * Sets up a small fixed lookup grid of stock item product codes with two columns, Code and
 * Description, bound to IStockItemProductCode. The grid is read-only and single-select, and it has
 * no grouping, filtering, best-fit options or context menus, so it suits picking one entry from a
 * list.
 */
using CYRETIX.Common;
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;

namespace CYRETIX.Sequoia.Client.CustomsWarehousing.GridBuilders
{
    public class SequoiaProductCodeLookupGridBuilder : SequoiaEntityGridBuilderBase
    {
        protected override void ConfigureColumns()
        {
            // Unlike the other builders, the captions here are literal strings rather than
            // resources, and neither column calls DefaultVisible.
            this.GridViewAdapter.AddColumn("Code", Utilities.GetMemberName<IStockItemProductCode>(x => x.Code), width: 70)
                .DefaultPosition(0)
                .CreateColumn();

            this.GridViewAdapter.AddColumn("Description", Utilities.GetMemberName<IStockItemProductCode>(x => x.Description), width: 200)
                .DefaultPosition(10)
                .CreateColumn();
        }

        protected override void ConfigureGridSettings()
        {
            this.GridViewAdapter.ReadOnly = true;
            this.GridViewAdapter.AllowGroupBy = false;
            this.GridViewAdapter.AllowFilterEditing = false;
            this.GridViewAdapter.AllowColumnFiltering = false;
            this.GridViewAdapter.AllowBestFitOptions = false;
            // With context menus disabled and single selection, the only thing a user can do is
            // pick one row.
            this.GridViewAdapter.DisableContextMenus = true;
            this.GridViewAdapter.AllowMultipleRowSelect = false;
        }
    }
}
