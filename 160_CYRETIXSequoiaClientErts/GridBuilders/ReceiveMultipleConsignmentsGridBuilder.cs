using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Enums;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;
using CYRETIX.Sequoia.Client.Erts.Properties;
using CYRETIX.Sequoia.BusinessObjectModel;

namespace CYRETIX.Sequoia.Client.Erts.GridBuilders
{
    /// <summary>
    /// Provides the requirements for building the gridview and columns for goods receipting
    /// of multiple cosignments at one time 
    /// </summary>
    public class ReceiveMultipleConsignmentsGridBuilder : GridBuilderBase
    {
        /// <summary>
        /// Configures the grids requirements for displaying columns in the correct manner
        /// </summary>
        protected override void ConfigureColumns()
        {
            var errReceiptPropDesc = EntityPropertyDescriptors.ErtsInventoryReceipt;

            GridViewAdapter.AddColumn(Resources.ConsignmentMasterAirWaybillCaption, errReceiptPropDesc.ErtsInventory.AirWaybillMasterFull.Name, 100)
                .DefaultPosition(0)
                .DefaultVisible(true)
                .Mask(CYRETIXMaskType.RegEx, "^([A-Za-z]{3}|[0-9]{3})-[0-9]{8}$")
                .CreateColumn();

            GridViewAdapter.AddColumn(Resources.ConsignmentHouseAirWaybillCaption, errReceiptPropDesc.ErtsInventory.AirWaybillHouse.Name, 80)
                .DefaultPosition(10)
                .DefaultVisible(true)
                .Mask(CYRETIXMaskType.RegEx, "^[A-Za-z0-9]{8}$")
                .CreateColumn();

            GridViewAdapter.AddColumn(Resources.ConsignmentSplitCaption, errReceiptPropDesc.ErtsInventory.AirWaybillSplitReference.Name, 50)
                .DefaultPosition(20)
                .DefaultVisible(true)
                .Mask(CYRETIXMaskType.RegEx, "^[0-9]{2}$")
                .CreateColumn();

            GridViewAdapter.AddColumn(Resources.CustomsStatusCaption, errReceiptPropDesc.ErtsInventory.CustomsSummaryText.Name, 120)
                .DefaultPosition(30)
                .DefaultVisible(true)
                .CreateColumn();

            GridViewAdapter.AddColumn(Resources.PiecesExpectedCaption, errReceiptPropDesc.ErtsInventory.PiecesExpected.Name, 50)
                .DefaultPosition(40)
                .DefaultVisible(true)
                .CreateColumn();

            GridViewAdapter.AddColumn(Resources.PiecesAvailableCaption, errReceiptPropDesc.ErtsInventory.NonReceivedPieces.Name, 70)
                .DefaultPosition(50)
                .DefaultVisible(true)
                .CreateColumn();

            GridViewAdapter.AddColumn(Resources.PiecesReceivedCaption, errReceiptPropDesc.ErtsInventory.PiecesReceived.Name, 50)
                .DefaultPosition(60)
                .DefaultVisible(true)
                .CreateColumn();

            GridViewAdapter.AddColumn(Resources.PiecesToReceiveCaption, errReceiptPropDesc.PiecesReceived.Name, 50)
                .DefaultPosition(70)
                .DefaultVisible(true)
                .CreateColumn();

            GridViewAdapter.AddColumn(Resources.WarehouseLocationCaption, errReceiptPropDesc.ErtsWarehouseLocation.Name, 100)
                .DefaultPosition(80)
                .DefaultVisible(true)
                .CreateColumn();

            GridViewAdapter.AddColumn(Resources.WarehouseLocationReferenceCaption, errReceiptPropDesc.WarehouseLocationReference.Name, 180)
                .DefaultPosition(85)
                .DefaultVisible(true)
                .Mask(CYRETIXMaskType.RegEx, "^[A-Z0-9 \\.,\\-\\(\\)\"/'\\+:=\\?!&%\\*;<>\\{\\}\\[\\]_\\^#~@£\\\\$]{1,50}$")
                .CreateColumn();

            GridViewAdapter.AddColumn(Resources.GoodsDescriptionCaption, errReceiptPropDesc.ErtsInventory.GoodsDescription.Name, 180)
                .DefaultPosition(90)
                .DefaultVisible(true)
                .CreateColumn();
        }

        /// <summary>
        /// Configures the grids requirements for functions required within the grid at a global level
        /// </summary>
        protected override void ConfigureGridSettings()
        {
            // No need for multi selection
            GridViewAdapter.AllowMultipleRowSelect = false;

            // Disable column customisations
            GridViewAdapter.AllowColumnCustomisation = false;

            // Hide any borders within the grid
            GridViewAdapter.ShowBorder = false;

            // Make grid readonly since no row editing will be performed
            GridViewAdapter.ReadOnly = true;

            // Allow column filtering
            GridViewAdapter.AllowColumnFiltering = true;

            // No need to allow group by
            GridViewAdapter.AllowGroupBy = false;

            // Allow sorting
            GridViewAdapter.AllowSort = true;

            // Show borders within the grid
            GridViewAdapter.ShowBorder = true;

            // Don't allow best fit optioning
            GridViewAdapter.AllowBestFitOptions = false;
        }
    }
}
