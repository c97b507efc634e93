/*
 * Sets up the air waybill stock list grid with eight read-only columns bound to
 * AirWaybillStockListItemViewObject properties, all visible by default. Its settings allow
 * sorting, column customisation with saving, and selection of several rows at once. Unlike the
 * lookup grids in this folder, it keeps a context menu named by ContextMenuUri, and its captions
 * come from Resources.
 */
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using CYRETIX.Sequoia.Client.Transportation.AirWaybillStock;
using CYRETIX.Sequoia.Client.Transportation.Properties;
using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;

namespace CYRETIX.Sequoia.Client.Transportation.GridBuilders {
    public class AirWaybillStockGridBuilder : SequoiaEntityGridBuilderBase {
        protected override void ConfigureColumns() {
            // Columns bind to the list-item view object rather than an entity interface, so each
            // property named in these lambdas must exist on AirWaybillStockListItemViewObject.
            // Positions step by 100, from 100 for the airline code to 800 for the used-on date.
            GridViewAdapter.AddColumn(Resources.AirWaybillStockAirlineCodeColumnCaption, CYRETIX.Common.Utilities.GetMemberName<AirWaybillStockListItemViewObject>(x => x.AirlineCode), 80)
                .DefaultPosition(100)
                .DefaultVisible(true)
                .CreateColumn();

            GridViewAdapter.AddColumn(Resources.AirWaybillStockAirWaybillColumnCaption, CYRETIX.Common.Utilities.GetMemberName<AirWaybillStockListItemViewObject>(x => x.AirWaybill), 120)
                .DefaultPosition(200)
                .DefaultVisible(true)
                .CreateColumn();

            GridViewAdapter.AddColumn(Resources.AirWaybillStockOriginColumnCaption, CYRETIX.Common.Utilities.GetMemberName<AirWaybillStockListItemViewObject>(x => x.Origin), 80)
                .DefaultPosition(300)
                .DefaultVisible(true)
                .CreateColumn();

            GridViewAdapter.AddColumn(Resources.AirWaybillStockDestinationColumnCaption, CYRETIX.Common.Utilities.GetMemberName<AirWaybillStockListItemViewObject>(x => x.Destination), 80)
                .DefaultPosition(400)
                .DefaultVisible(true)
                .CreateColumn();

            GridViewAdapter.AddColumn(Resources.AirWaybillStockFlightColumnCaption, CYRETIX.Common.Utilities.GetMemberName<AirWaybillStockListItemViewObject>(x => x.Flight), 140)
                .DefaultPosition(500)
                .DefaultVisible(true)
                .CreateColumn();

            GridViewAdapter.AddColumn(Resources.AirWaybillStockReferenceColumnCaption, CYRETIX.Common.Utilities.GetMemberName<AirWaybillStockListItemViewObject>(x => x.Reference), 100)
                .DefaultPosition(600)
                .DefaultVisible(true)
                .CreateColumn();

            GridViewAdapter.AddColumn(Resources.AirWaybillStockCreatedOnColumnCaption, CYRETIX.Common.Utilities.GetMemberName<AirWaybillStockListItemViewObject>(x => x.CreatedOn), 100)
                .DefaultPosition(700)
                .DefaultVisible(true)
                .CreateColumn();

            GridViewAdapter.AddColumn(Resources.AirWaybillStockUsedOnColumnCaption, CYRETIX.Common.Utilities.GetMemberName<AirWaybillStockListItemViewObject>(x => x.UsedOn), 100)
                .DefaultPosition(800)
                .DefaultVisible(true)
                .CreateColumn();
        }

        protected override void ConfigureGridSettings() {
            // Of the grids in this folder, only this one allows several selected rows; the others
            // set AllowMultipleRowSelect to false.
            GridViewAdapter.AllowMultipleRowSelect = true;
            GridViewAdapter.ShowBorder = false;
            // ReadOnly is set while selection and sorting stay on, so rows can be picked and
            // ordered but not edited in place.
            GridViewAdapter.ReadOnly = true;
            GridViewAdapter.AllowBestFitOptions = false;
            GridViewAdapter.AllowColumnCustomisation = true;
            GridViewAdapter.AllowCustomisationSaving = true;
            GridViewAdapter.AllowGroupBy = false;
            GridViewAdapter.AllowSort = true;
            // The context menu is chosen by this fixed string, whereas the lookup grids here set
            // DisableContextMenus instead.
            GridViewAdapter.ContextMenuUri = "contextMenu://AirWaybillStockContextMenu";
        }
    }
}
