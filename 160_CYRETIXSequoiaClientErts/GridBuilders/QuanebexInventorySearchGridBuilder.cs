/*
 * Lays out the inventory search grid over ErtsInventoryListViewObject rows. Most columns bind
 * straight to a property. Four text columns (shed, full master air waybill, flight details and
 * customs status text) and one image column (the deliverable icon) have no property and get their
 * value from a converter given the row. Positions run from 10 to 220, mostly in steps of 10, with
 * 65, 115, 145, 155 and 165 slotted between existing ones. Four columns start hidden, three date
 * columns use a general date-time mask, and the grid settings keep it read-only and single-select
 * and attach a context menu.
 */
using CYRETIX.Common;
using CYRETIX.Sequoia.Client.Erts.DataConverters;
using CYRETIX.Sequoia.Client.Erts.ConsignmentsPage;
using CYRETIX.Sequoia.Client.Erts.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.DataConverters;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;

namespace CYRETIX.Sequoia.Client.Erts.GridBuilders
{
    public class QuanebexInventorySearchGridBuilder : SequoiaEntityGridBuilderBase
    {
        protected override void ConfigureColumns()
        {
            // The string here is a column key, not a property taken through GetMemberName. Nothing
            // is bound to it, so UnboundConverter supplies the shown value by converting the row
            // object.
            GridViewAdapter.AddColumn(Resources.ConsignmentShedCodeCaption, "UnboundShedColumn", 70).
                DefaultPosition(10).
                UnboundConverter(new ErtsShedDataConverter()).
                CreateColumn();

            // ErtsFullMasterAirwaybillDataConverter joins the prefix and master number into one
            // string. It reports CanSortResult as false.
            GridViewAdapter.AddColumn(Resources.ConsignmentMasterAirWaybillCaption, "UnboundFullMasterAirwaybillColumn", 100).
                DefaultPosition(20).
                UnboundConverter(new ErtsFullMasterAirwaybillDataConverter()).
                CreateColumn();

            GridViewAdapter.AddColumn(
                Resources.ConsignmentHouseAirWaybillCaption,
                Utilities.GetMemberName<ErtsInventoryListViewObject>(x => x.AirWaybillHouse), 80).
                DefaultPosition(30).
                CreateColumn();    

            GridViewAdapter.AddColumn(
                Resources.ConsignmentSplitCaption,
                Utilities.GetMemberName<ErtsInventoryListViewObject>(x => x.AirWaybillSplitReference), 45).
                DefaultPosition(40).
                CreateColumn();

            GridViewAdapter.AddColumn(
                Resources.ConsignmentOriginCaption,
                Utilities.GetMemberName<ErtsInventoryListViewObject>(x => x.OriginPortCode), 60).
                DefaultPosition(50).
                CreateColumn();

            GridViewAdapter.AddColumn(
                Resources.ConsignmentDestinationCaption,
                Utilities.GetMemberName<ErtsInventoryListViewObject>(x => x.DestinationPortCode), 80).
                DefaultPosition(60).
                CreateColumn();

            // Position 65 places ConsolReference between destination at 60 and pieces expected at
            // 70, so the other positions need no renumbering.
            GridViewAdapter.AddColumn(
                Resources.ConsolReferenceColumnCaption,
                Utilities.GetMemberName<ErtsInventoryListViewObject>(x => x.ConsolReference), 120).
                DefaultPosition(65).
                CreateColumn();

            GridViewAdapter.AddColumn(
                Resources.ConsignmentPiecesExpected,
                Utilities.GetMemberName<ErtsInventoryListViewObject>(x => x.PiecesExpected), 75).
                DefaultPosition(70).
                CreateColumn();

            GridViewAdapter.AddColumn(
                Resources.ConsignmentPiecesReceived,
                Utilities.GetMemberName<ErtsInventoryListViewObject>(x => x.PiecesReceived), 75).
                DefaultPosition(80).
                CreateColumn();

            GridViewAdapter.AddColumn(
                Resources.PiecesDelivered,
                Utilities.GetMemberName<ErtsInventoryListViewObject>(x => x.PiecesDelivered), 75).
                DefaultPosition(90).
                CreateColumn();

            // This column shows an image rather than text, so it uses UnboundImageConverter
            // instead of UnboundConverter. Filtering is switched off for this column alone, and
            // its numeric argument of 16 is far below that of the text columns.
            GridViewAdapter.AddColumn(Resources.Deliverable, "UnboundDeliverableColumn", 16).
                DefaultPosition(100).
                UnboundImageConverter(new DeliveryIconGridDataConverter()).
                AllowFilter(false).
                CreateColumn();

            GridViewAdapter.AddColumn(
                Resources.GrossWeightCaption,
                Utilities.GetMemberName<ErtsInventoryListViewObject>(x => x.GrossWeight), 80).
                DefaultPosition(110).
                CreateColumn();

            GridViewAdapter.AddColumn(
                Resources.ErtsInventoryStatusCaption,
                Utilities.GetMemberName<ErtsInventoryListViewObject>(x => x.ErtsInventoryStatus), 80).
                DefaultPosition(115).
                CreateColumn();

            // Flight details are produced entirely by ErtsFlightDetailsDataConverter from the row
            // object, with no bound property behind them.
            GridViewAdapter.AddColumn(Resources.FlightDetailsCaption, "UnboundFlightInfoColumn", 100).
                UnboundConverter(new ErtsFlightDetailsDataConverter()).
                DefaultPosition(120).
                CreateColumn();

            GridViewAdapter.AddColumn(
                Resources.ShipmentDescriptionCodeCaption,
                Utilities.GetMemberName<ErtsInventoryListViewObject>(x => x.SdcCode), 40).
                DefaultPosition(130).
                CreateColumn();

            GridViewAdapter.AddColumn(
                Resources.GoodsDescriptionCaption,
                Utilities.GetMemberName<ErtsInventoryListViewObject>(x => x.GoodsDescription), 140).
                DefaultPosition(140).
                CreateColumn();

            GridViewAdapter.AddColumn(
                Resources.AgentReferenceColumnCaption,
                Utilities.GetMemberName<ErtsInventoryListViewObject>(x => x.AgentReference), 120).
                DefaultPosition(145).
                CreateColumn();

            GridViewAdapter.AddColumn(
                Resources.AgentCaption,
                Utilities.GetMemberName<ErtsInventoryListViewObject>(x => x.FormattedAgentName), 225).
                DefaultPosition(150).
                CreateColumn();

            // The customs status code is bound directly at 155. The readable status text is
            // produced separately at 160 by CustomsStatusDataConverter, so the code and the text
            // sit next to each other.
            GridViewAdapter.AddColumn(
                Resources.CustomsStatusCodeColumnCaption, 
                Utilities.GetMemberName<ErtsInventoryListViewObject>(x => x.CustomsStatusCode), 130).
                DefaultPosition(155).
                CreateColumn();
           
            GridViewAdapter.AddColumn(
                Resources.CustomsStatusCaption,
                "UnboundCustomsStatusTextColumn",  150).
                UnboundConverter(new CustomsStatusDataConverter()).
                DefaultPosition(160).
                CreateColumn();

            // "g" is the .NET general date/time pattern: short date plus short time, with no
            // seconds, following the current culture.
            GridViewAdapter.AddColumn(
                Resources.CustomsStatusTimeCaption, 
                Utilities.GetMemberName<ErtsInventoryListViewObject>(x => x.CustomsSummaryTime), 120).
                DefaultPosition(165).
                Mask(CYRETIXMaskType.DateTime, "g").
                CreateColumn();

            GridViewAdapter.AddColumn(
                Resources.CreationDate, 
                Utilities.GetMemberName<ErtsInventoryListViewObject>(x => x.CreatedOn), 120).
                DefaultPosition(170).
                Mask(CYRETIXMaskType.DateTime, "g").
                CreateColumn();

            // DefaultVisible(false) creates the column but leaves it hidden at the start. The same
            // is done for status 1, transit MRN and external reference.
            GridViewAdapter.AddColumn(
                Resources.PackageAndMarksCaption, 
                Utilities.GetMemberName<ErtsInventoryListViewObject>(x => x.PackagesAndMarks), 180).
                DefaultPosition(180).
                DefaultVisible(false).
                CreateColumn();

            // This hidden column also carries the date-time mask, so its value is formatted the
            // same way as the other dates.
            GridViewAdapter.AddColumn(
                Resources.Status1Caption, 
                Utilities.GetMemberName<ErtsInventoryListViewObject>(x => x.Status1Set), 120).
                DefaultPosition(190).
                DefaultVisible(false).
                Mask(CYRETIXMaskType.DateTime, "g").
                CreateColumn();

            GridViewAdapter.AddColumn(
                Resources.CreatedBy,
                Utilities.GetMemberName<ErtsInventoryListViewObject>(x => x.CreatedBy), 100).
                DefaultPosition(200).
                CreateColumn();
            
            GridViewAdapter.AddColumn(
                Resources.TransitMrn,
                Utilities.GetMemberName<ErtsInventoryListViewObject>(x => x.MovementReferenceNumber), 180).
                DefaultPosition(210).
                DefaultVisible(false).
                CreateColumn();

            GridViewAdapter.AddColumn(
                Resources.ExternalReference,
                Utilities.GetMemberName<ErtsInventoryListViewObject>(x => x.ExternalReference), 180).
                DefaultPosition(220).
                DefaultVisible(false).
                CreateColumn();
        }

        /// <summary>
        /// This builder sets no sort, filter, grouping or customisation flags, so those stay at the
        /// base class defaults.
        /// </summary>
        protected override void ConfigureGridSettings()
        {
            GridViewAdapter.AllowMultipleRowSelect = false;
            GridViewAdapter.ShowBorder = false;
            GridViewAdapter.ReadOnly = true;
            GridViewAdapter.AllowBestFitOptions = false;
            // The context menu is named by a URI string, so a mistyped value is not caught at
            // compile time.
            GridViewAdapter.ContextMenuUri = "contextMenu://ertsListContextMenu";
        }

    }
}
