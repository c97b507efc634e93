/*
 * Sets up a read-only lookup grid of air carriers showing code, name and air waybill prefix.
 * ConfigureColumns binds each column through a lambda on IAirCarrierLookup, so renaming a property
 * breaks the build rather than silently breaking the column. ConfigureGridSettings turns off
 * editing, grouping, filtering, best fit, context menus and multi-row selection, leaving a plain
 * single-pick list.
 */
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

namespace CYRETIX.Sequoia.Client.Transportation.GridBuilders {
    public class AirCarrierLookupGridBuilder : SequoiaEntityGridBuilderBase {
        protected override void ConfigureColumns() {
            GridViewAdapter.AddColumn("Code", CYRETIX.Common.Utilities.GetMemberName<IAirCarrierLookup>(x => x.Code), 75)
                .DefaultPosition(10)
                .ReadOnly(true)
                .CreateColumn();

            GridViewAdapter.AddColumn("Name", CYRETIX.Common.Utilities.GetMemberName<IAirCarrierLookup>(x => x.Name), 200)
                .DefaultPosition(20)
                .ReadOnly(true)
                .CreateColumn();

            // The Prefix column reads AirWaybillPrefix, not a property named Prefix.
            GridViewAdapter.AddColumn("Prefix", CYRETIX.Common.Utilities.GetMemberName<IAirCarrierLookup>(x => x.AirWaybillPrefix), 75)
                .DefaultPosition(30)
                .ReadOnly(true)
                .CreateColumn();
        }

        protected override void ConfigureGridSettings() {
            GridViewAdapter.ReadOnly = true;
            GridViewAdapter.AllowGroupBy = false;
            GridViewAdapter.AllowFilterEditing = false;
            GridViewAdapter.AllowColumnFiltering = false;
            GridViewAdapter.AllowBestFitOptions = false;
            GridViewAdapter.DisableContextMenus = true;
            GridViewAdapter.AllowMultipleRowSelect = false;
        }
    }
}
