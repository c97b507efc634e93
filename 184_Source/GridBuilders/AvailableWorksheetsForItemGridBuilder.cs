/*
 * Sets up a read-only grid of available worksheet summaries: one column per
 * AvailableWorksheetSummaryViewObject property plus an unbound image column. It also sets the
 * grid-wide flags. Each bound column gets its field name from Utilities.GetMemberName applied to a
 * property lambda, so the binding follows the property picked in the lambda rather than a
 * hand-typed string. Each column is built the same way: AddColumn with caption, field and width,
 * then chained options, then CreateColumn. The base class SequoiaEntityGridBuilderBase supplies
 * GridViewAdapter, and the two overrides here fill it in.
 */
using CYRETIX.Common;
using CYRETIX.Sequoia.Client.CdsWorksheet.DataConverters;
using CYRETIX.Sequoia.Client.CdsWorksheet.Properties;
using CYRETIX.Sequoia.Client.CdsWorksheet.WorksheetsSelectionDialog;
using CYRETIX.Sequoia.Client.Infrastructure.Events;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using Microsoft.Practices.Composite.Events;

namespace CYRETIX.Sequoia.Client.CdsWorksheet.GridBuilders
{
    internal class AvailableWorksheetsForItemGridBuilder : SequoiaEntityGridBuilderBase
    {
        private readonly IEventAggregator m_EventAggregator;

        /// <summary>
        /// The injected aggregator is stored as given; the constructor does no other setup.
        /// </summary>
        public AvailableWorksheetsForItemGridBuilder(IEventAggregator eventAggregator)
        {
            m_EventAggregator = eventAggregator;
        }

        /// <summary>
        /// Columns carry DefaultPosition values spaced by 50 or 100, so another column can be
        /// placed between two existing ones without renumbering, e.g. a value of 250 would fall
        /// between the reference at 200 and the type at 300.
        /// </summary>
        protected override void ConfigureColumns()
        {
            // The "G" date mask is also used for ShipmentDate below, so both date columns share
            // one format.
            GridViewAdapter.AddColumn(Resources.CreatedOnColumnCaption,
                                      Utilities.GetMemberName<AvailableWorksheetSummaryViewObject>(
                                          x => x.CreatedOn), 100)
                .DefaultPosition(100)
                .Mask(CYRETIXMaskType.DateMask,"G")
                .CreateColumn();

            // This column is bound to no property. Its field name is a literal, and
            // UsedOnDeclarationIconDataConverter supplies an image for each cell. Its caption is
            // the fixed text "Used" rather than a Resources entry. Filtering is turned off and
            // removal is blocked, so users can neither filter on it nor take it out of the grid.
            GridViewAdapter.AddColumn("Used", "UnboundWorksheetRowStatusColumn", 50).DefaultPosition(50)
                .UnboundImageConverter(new UsedOnDeclarationIconDataConverter())
                .ReadOnly(true)
                .AllowFilter(false)
                .PreventColumnRemoval(true)
                .CreateColumn();

            GridViewAdapter.AddColumn(Resources.WorksheetReferenceColumnCaption,
                                      Utilities.GetMemberName<AvailableWorksheetSummaryViewObject>(
                                          x => x.WorksheetReference), 160).DefaultPosition(200)
                .CreateColumn();

            GridViewAdapter.AddColumn(Resources.TypeColumnCaption,
                                      Utilities.GetMemberName<AvailableWorksheetSummaryViewObject>(x => x.WorksheetType),
                                      60)
                .DefaultPosition(300)
                .CreateColumn();

            GridViewAdapter.AddColumn(Resources.CustomerColumnCaption,
                                      Utilities.GetMemberName<AvailableWorksheetSummaryViewObject>(x => x.Customer),
                                      200)
                .DefaultPosition(350)
                .CreateColumn();

            GridViewAdapter.AddColumn(Resources.InvoiceColumnCaption,
                                      Utilities.GetMemberName<AvailableWorksheetSummaryViewObject>(
                                          x => x.InvoiceNumber), 100)
                .DefaultPosition(400)
                .CreateColumn();

            GridViewAdapter.AddColumn(Resources.PurchaseOrderColumnCaption,
                                      Utilities.GetMemberName<AvailableWorksheetSummaryViewObject>(
                                          x => x.PurchaseOrderNumber), 180)
                .DefaultPosition(500)
                .CreateColumn();

            // This column and the next three (master, house, transport id) are created with
            // DefaultVisible(false), so they start hidden.
            GridViewAdapter.AddColumn(Resources.ShipmentDateColumnCaption,
                                      Utilities.GetMemberName<AvailableWorksheetSummaryViewObject>(x => x.ShipmentDate),
                                      80)
                .DefaultPosition(600)
                .Mask(CYRETIXMaskType.DateMask,"G")
                .DefaultVisible(false)
                .CreateColumn();

            GridViewAdapter.AddColumn(Resources.ShipmentMasterColumnCaption,
                                      Utilities.GetMemberName<AvailableWorksheetSummaryViewObject>(
                                          x => x.ShipmentMaster), 150)
                .DefaultPosition(700)
                .DefaultVisible(false)
                .CreateColumn();

            GridViewAdapter.AddColumn(Resources.ShipmentHouseColumnCaption,
                                      Utilities.GetMemberName<AvailableWorksheetSummaryViewObject>(
                                          x => x.ShipmentHouse), 150)
                .DefaultPosition(800)
                .DefaultVisible(false)
                .CreateColumn();

            GridViewAdapter.AddColumn(Resources.TransportIdColumnCaption,
                                      Utilities.GetMemberName<AvailableWorksheetSummaryViewObject>(
                                          x => x.TransportIdentifier), 150)
                .DefaultPosition(900)
                .DefaultVisible(false)
                .CreateColumn();

            // The positions jump from 900 to 1100, so the delivery-term columns come after all
            // four hidden shipment columns.
            GridViewAdapter.AddColumn(Resources.DeliveryTermColumnCaption,
                                      Utilities.GetMemberName<AvailableWorksheetSummaryViewObject>(
                                          x => x.DeliveryTerms), 150)
                .DefaultPosition(1100)
                .CreateColumn();

            GridViewAdapter.AddColumn(Resources.DeliveryTermLocationColumnCaption,
                                      Utilities.GetMemberName<AvailableWorksheetSummaryViewObject>(
                                          x => x.DeliveryTermLocation), 180)
                .DefaultPosition(1200)
                .CreateColumn();
        }

        /// <summary>
        /// The whole grid is read-only, matching the column-level ReadOnly on the image column.
        /// Best-fit sizing is turned off, so the widths passed to AddColumn stand.
        /// </summary>
        protected override void ConfigureGridSettings()
        {
            GridViewAdapter.ShowBorder = false;
            GridViewAdapter.ReadOnly = true;
            GridViewAdapter.AllowBestFitOptions = false;
        }
    }
}
