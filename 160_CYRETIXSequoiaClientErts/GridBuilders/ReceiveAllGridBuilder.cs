using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Enums;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;
using CYRETIX.Sequoia.Client.Erts.Properties;
using CYRETIX.Sequoia.BusinessObjectModel;

namespace CYRETIX.Sequoia.Client.Erts.GridBuilders
{
    /// <summary>
    /// Provides the requirements for building the grid layout for goods receipting of all consignments
    /// </summary>
    public class ReceiveAllGridBuilder : GridBuilderBase
    {
        /// <summary>
        /// Configures the grids requirements for displaying columns in the correct manner
        /// </summary>
        protected override void ConfigureColumns()
        {
            var errInvPropDesc = EntityPropertyDescriptors.ErtsInventory;

            GridViewAdapter.AddColumn(Resources.ConsignmentMasterAirWaybillCaption, errInvPropDesc.AirWaybillMasterFull.Name, 100)
                .DefaultPosition(0)
                .DefaultVisible(true)
                .CreateColumn();

            GridViewAdapter.AddColumn(Resources.ConsignmentHouseAirWaybillCaption, errInvPropDesc.AirWaybillHouse.Name, 80)
                .DefaultPosition(10)
                .DefaultVisible(true)
                .CreateColumn();

            GridViewAdapter.AddColumn(Resources.ConsignmentSplitCaption, errInvPropDesc.AirWaybillSplitReference.Name, 50)
                .DefaultPosition(20)
                .DefaultVisible(true)
                .CreateColumn();

            GridViewAdapter.AddColumn(Resources.PiecesExpectedCaption, errInvPropDesc.PiecesExpected.Name, 50)
                .DefaultPosition(30)
                .DefaultVisible(true)
                .CreateColumn();

            GridViewAdapter.AddColumn(Resources.PiecesReceivedCaption, errInvPropDesc.PiecesReceived.Name, 50)
                .DefaultPosition(40)
                .DefaultVisible(true)
                .CreateColumn();

            GridViewAdapter.AddColumn(Resources.PiecesRemainingToBeReceivedCaption, errInvPropDesc.NonReceivedPieces.Name, 50)
                .DefaultPosition(50)
                .DefaultVisible(true)
                .CreateColumn();

            GridViewAdapter.AddColumn(Resources.GoodsDescriptionCaption, errInvPropDesc.GoodsDescription.Name, 250)
                .DefaultPosition(60)
                .DefaultVisible(true)
                .CreateColumn();
        }

        /// <summary>
        /// Configures the grids requirements for functions required within the grid at a global level
        /// </summary>
        protected override void ConfigureGridSettings()
        {
            // Allow sorting
            GridViewAdapter.AllowSort = true;

            // Disable column customisations since too many columns to simply hide/unhide
            GridViewAdapter.AllowColumnCustomisation = false;

            // Allow column filtering
            GridViewAdapter.AllowColumnFiltering = true;

            // Make grid readonly since no row editing will be performed
            GridViewAdapter.ReadOnly = true;

            // No need to allow group by
            GridViewAdapter.AllowGroupBy = false;

            // Only allow selection of one row for receiving goods since dataItem can only be received one at a time
            GridViewAdapter.AllowMultipleRowSelect = false;

            // Allow access to the 'best fit' feature to allow user to auto-size grid columns
            GridViewAdapter.AllowBestFitOptions = true;
        }
    }
}
