/*
 * Sets up the driver detail summary grid with six columns bound to IDriverDetailSummary. Name,
 * driver id, default vehicle and contact number are shown by default; created-by and created-on
 * start hidden. The grid is read-only with single-row selection, but it allows sorting and saved
 * column customisation and keeps a context menu named by ContextMenuUri. Unlike the other grid
 * builders in this folder, it takes its captions from the Infrastructure Resources, not the
 * Transportation ones.
 */
using CYRETIX.Sequoia.Client.Infrastructure.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using CYRETIX.Sequoia.Common.Domain.Entities.Transportation;

namespace CYRETIX.Sequoia.Client.Transportation.GridBuilders {
    public class DriverDetailSummaryGridBuilder : SequoiaEntityGridBuilderBase {
        protected override void ConfigureColumns() {
            GridViewAdapter.AddColumn(Resources.DriverDetailSummaryGridBuilderDriverNameColumnCaption, CYRETIX.Common.Utilities.GetMemberName<IDriverDetailSummary>(x => x.Name), 100)
                .DefaultPosition(100)
                .DefaultVisible(true)
                .CreateColumn();

            // All six columns share a width of 100, and positions step by 100 from 100 to 600.
            GridViewAdapter.AddColumn(Resources.DriverDetailSummaryGridBuilderDriverIdColumnCaption, CYRETIX.Common.Utilities.GetMemberName<IDriverDetailSummary>(x => x.DriverId), 100)
                .DefaultPosition(200)
                .DefaultVisible(true)
                .CreateColumn();

            GridViewAdapter.AddColumn(Resources.DriverDetailSummaryGridBuilderDefaultVehicleColumnCaption, CYRETIX.Common.Utilities.GetMemberName<IDriverDetailSummary>(x => x.DefaultVehicle), 100)
                .DefaultPosition(300)
                .DefaultVisible(true)
                .CreateColumn();

            GridViewAdapter.AddColumn(Resources.DriverDetailSummaryGridBuilderContactNumberColumnCaption, CYRETIX.Common.Utilities.GetMemberName<IDriverDetailSummary>(x => x.ContactNumber), 100)
                .DefaultPosition(400)
                .DefaultVisible(true)
                .CreateColumn();

            // DefaultVisible(false) hides the two audit columns by default rather than leaving
            // them out of the grid.
            GridViewAdapter.AddColumn(Resources.DriverDetailSummaryGridBuilderCreatedByColumnCaption, CYRETIX.Common.Utilities.GetMemberName<IDriverDetailSummary>(x => x.CreatedBy), 100)
                .DefaultPosition(500)
                .DefaultVisible(false)
                .CreateColumn();

            GridViewAdapter.AddColumn(Resources.DriverDetailSummaryGridBuilderCreatedOnColumnCaption, CYRETIX.Common.Utilities.GetMemberName<IDriverDetailSummary>(x => x.CreatedOn), 100)
                .DefaultPosition(600)
                .DefaultVisible(false)
                .CreateColumn();
        }

        protected override void ConfigureGridSettings() {
            GridViewAdapter.AllowMultipleRowSelect = false;
            GridViewAdapter.ShowBorder = false;
            GridViewAdapter.ReadOnly = true;
            GridViewAdapter.AllowBestFitOptions = false;
            // The context menu is picked by this fixed string, whereas the lookup grids here set
            // DisableContextMenus instead.
            GridViewAdapter.ContextMenuUri = "contextMenu://TransportDriverDetailSummaryContextMenu";
            GridViewAdapter.AllowColumnCustomisation = true;
            GridViewAdapter.AllowSort = true;
            GridViewAdapter.AllowCustomisationSaving = true;
            GridViewAdapter.AllowGroupBy = false;
        }
    }
}
