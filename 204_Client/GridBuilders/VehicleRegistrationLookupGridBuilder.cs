/*
 * Sets up a read-only lookup grid of vehicle registrations, with registration and description
 * columns bound through lambdas on IVehicleRegistrationLookup. The settings match the other lookup
 * grids here: no editing, grouping, filtering, best fit or context menus, and one row picked at a
 * time.
 */
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using CYRETIX.Sequoia.Client.Transportation.Properties;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

namespace CYRETIX.Sequoia.Client.Transportation.GridBuilders {
    public class VehicleRegistrationLookupGridBuilder : SequoiaEntityGridBuilderBase {
        protected override void ConfigureColumns() {
            // Each column is also marked read-only. Positions 10 and 20 put the registration
            // first, with widths of 120 and 200.
            GridViewAdapter.AddColumn(Resources.VehicleRegistrationLookupGridBuilderRegistrationColumnCaption, CYRETIX.Common.Utilities.GetMemberName<IVehicleRegistrationLookup>(x => x.Registration), 120)
                .DefaultPosition(10)
                .ReadOnly(true)
                .CreateColumn();

            GridViewAdapter.AddColumn(Resources.VehicleRegistrationLookupGridBuilderDescriptionColumnCaption, CYRETIX.Common.Utilities.GetMemberName<IVehicleRegistrationLookup>(x => x.Description), 200)
                .DefaultPosition(20)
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
