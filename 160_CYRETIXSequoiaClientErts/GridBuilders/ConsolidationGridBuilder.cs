/*
 * Configures the editable consolidation grid, one ErtsInventory per row, with regex masks on
 * fields users type in and repository handlers on the origin, destination, shipment description
 * code and agent columns. Derived or status columns are read-only and skipped by Tab, so data
 * entry moves only through the columns users fill in. ConfigureGridSettings turns off sorting,
 * filtering and grouping and lets the down arrow add a new row. It ends by calling AddChildGrid,
 * which nests each row's ChildErtsInventories in a grid built by SplitGridBuilder.
 */
using System.Linq.Expressions;
using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Erts.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Enums;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder.Repository;

namespace CYRETIX.Sequoia.Client.Erts.GridBuilders
{
    public class ConsolidationGridBuilder : GridBuilderBase
    {
        #region Overrides of GridBuilderBase

        protected override void ConfigureColumns()
        {
            var consignment = EntityPropertyDescriptors.ErtsInventory;
            // Bound to HasChildren rather than a split reference, under the split caption, and
            // hidden by default at position 0.
            GridViewAdapter.AddColumn(Resources.ConsignmentSplitCaption, consignment.HasChildren.Name, 20).DefaultPosition(0).DefaultVisible(false).CreateColumn();
            // Accepts exactly eight uppercase letters or digits: "AB12CD34" passes, while
            // "ab12cd34" and "AB12CD3" fail.
            GridViewAdapter.AddColumn(Resources.ConsignmentHouseAirWaybillCaption, consignment.AirWaybillHouse.Name, 80).DefaultPosition(10).DefaultVisible(true).Mask(CYRETIXMaskType.RegEx, "^[A-Z0-9]{8}$").CreateColumn();
            GridViewAdapter.AddColumn(Resources.OriginCaption, consignment.OriginUnLocation.Name, 50).DefaultPosition(20).DefaultVisible(true).Repository(new ErtsAirportOfOrignRepositoryHandler()).CreateColumn();
            GridViewAdapter.AddColumn(Resources.DestinationCaption, consignment.DestinationUnLocation.Name, 50).DefaultPosition(30).DefaultVisible(true).Repository(new ErtsAirportOfDestinationRepositoryHandler()).CreateColumn();
            // One to four digits, so whole numbers from 0 to 9999; signs, decimals and an empty
            // value are rejected.
            GridViewAdapter.AddColumn(Resources.PiecesExpectedCaption, consignment.PiecesExpected.Name, 50).DefaultPosition(40).DefaultVisible(true).Mask(CYRETIXMaskType.RegEx,"^[0-9]{1,4}$").CreateColumn();
            // Pieces received and delivered are read-only with TabStop(false), so Tab skips them
            // when moving between editable cells.
            GridViewAdapter.AddColumn(Resources.ConsolidationPiecesReceivedCaption, consignment.PiecesReceived.Name, 50).DefaultPosition(50).DefaultVisible(true).ReadOnly(true).TabStop(false).CreateColumn();
            GridViewAdapter.AddColumn(Resources.PiecesDeliveredCaption, consignment.PiecesDelivered.Name, 50).DefaultPosition(60).DefaultVisible(true).ReadOnly(true).TabStop(false).CreateColumn();
            // Up to five whole digits, optionally followed by a dot and one or two decimals:
            // "12345.67" and "5.5" pass, "123456" and "1.234" fail, and a trailing dot alone
            // ("12.") fails.
            GridViewAdapter.AddColumn(Resources.GrossWeightCaption, consignment.GrossWeight.Name, 80).DefaultPosition(70).DefaultVisible(true).Mask(CYRETIXMaskType.RegEx,"^[0-9]{1,5}(\\.([0-9]{1}|[0-9]{2}))?$").CreateColumn();
            // Zero to fifteen uppercase letters, digits or spaces, so an empty description passes
            // but any lowercase letter or punctuation fails.
            GridViewAdapter.AddColumn(Resources.GoodsDescriptionCaption, consignment.GoodsDescription.Name, 250).DefaultPosition(80).DefaultVisible(true).Mask(CYRETIXMaskType.RegEx,"^[A-Z0-9 ]{0,15}$").CreateColumn();
            GridViewAdapter.AddColumn(Resources.ConsolidationShipmentDescriptionCodeCaption, consignment.SdcCode.Name, 50).Repository(new ShipmentDescriptionCodeRepositoryHandler()).DefaultPosition(90).DefaultVisible(true).CreateColumn();
            GridViewAdapter.AddColumn(Resources.AgentCaption, consignment.Agent.Name, 70).DefaultPosition(100).DefaultVisible(true).Repository(new AgentRepositoryHandler()).CreateColumn();

            // Status2SetYesNo is editable, unlike Status1Set at position 140, which is read-only
            // and skipped by Tab.
            GridViewAdapter.AddColumn(Resources.Status2Caption, consignment.Status2SetYesNo.Name, 50).DefaultPosition(110).DefaultVisible(true).CreateColumn();
            GridViewAdapter.AddColumn(Resources.StatusDescriptionCaption, consignment.ErtsInventoryStatusDescription.Name, 125).DefaultPosition(120).DefaultVisible(true).ReadOnly(true).TabStop(false).CreateColumn();
            GridViewAdapter.AddColumn(Resources.ReleaseNoteCommentsCaption, consignment.ReleaseNoteComments.Name, 125).DefaultPosition(130).DefaultVisible(true).CreateColumn();
            // Position 135 places ExternalReference between release note comments (130) and
            // Status1 (140) without renumbering. ReadOnly(false) and TabStop(true) keep it in the
            // editing path.
            GridViewAdapter.AddColumn(Resources.ExternalReference, consignment.ExternalReference.Name, 125).DefaultPosition(135).DefaultVisible(true).ReadOnly(false).TabStop(true).CreateColumn();

            GridViewAdapter.AddColumn(Resources.Status1Caption, consignment.Status1Set.Name, 100).DefaultPosition(140).DefaultVisible(true).ReadOnly(true).TabStop(false).CreateColumn();
            GridViewAdapter.AddColumn(Resources.CustomsStatusCaption, consignment.CustomsStatus.Name, 200).DefaultPosition(150).DefaultVisible(true).ReadOnly(true).TabStop(false).CreateColumn();
            // AgentReference is the only column here besides HasChildren that starts hidden; users
            // can still show it because column customisation is allowed.
            GridViewAdapter.AddColumn(Resources.AgentReferenceCaption, consignment.AgentReference.Name, 120).DefaultPosition(160).DefaultVisible(false).ReadOnly(true).TabStop(false).CreateColumn();
        }

        protected override void ConfigureGridSettings()
        {
            GridViewAdapter.AllowSort = false; 
            GridViewAdapter.AllowColumnCustomisation = true;
            // Users may rearrange columns, but with saving off their layout is not stored.
            GridViewAdapter.AllowCustomisationSaving = false;
            GridViewAdapter.AllowColumnFiltering = false;
            GridViewAdapter.ReadOnly = false;
            GridViewAdapter.AllowGroupBy = false;
            GridViewAdapter.AllowMultipleRowSelect = false;
            GridViewAdapter.AllowBestFitOptions = false;
            GridViewAdapter.AllowNewRowOnDownArrow = true;
            // Combined with AllowNewRowOnDownArrow, the keyboard focus stays in the grid during
            // row-by-row entry.
            GridViewAdapter.PreventTabbingAwayFromGrid = true;
            GridViewAdapter.ContextMenuUri = "contextMenu://consolidationGridContextMenu";
            // Child grid settings are assigned last, after the parent grid's own flags are set.
            AddChildGrid();
        }

        private void AddChildGrid()
        {
            var splitGrid = new SplitGridBuilder();
            // Links the parent ErtsInventory type to its ChildErtsInventories collection by
            // property name, so each consolidation row's children are laid out by SplitGridBuilder
            // under the splits caption.
            ChildGridSettings = ChildBuilderSettings.Create(splitGrid, typeof(Sequoia.BusinessObjectModel.ErtsInventory), EntityPropertyDescriptors.ErtsInventory.ChildErtsInventories.Name ,Resources.SplitsCaption);
        }

        #endregion
    }
}
