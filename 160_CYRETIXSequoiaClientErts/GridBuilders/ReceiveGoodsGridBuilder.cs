using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Enums;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;
using FensaFen.Persistence.Rdb;
using Microsoft.Practices.Unity;
using CYRETIX.Sequoia.Client.Erts.Properties;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Erts.GridBuilders.Repository;


namespace CYRETIX.Sequoia.Client.Erts.GridBuilders
{
    /// <summary>
    /// Provides the requirements for building the gridview and columns for goods receipting
    /// for one inventory item 
    /// </summary>
    public class ReceiveGoodsGridBuilder : GridBuilderBase, IReceiveGoodsGridBuilder
    {
        /// <summary>
        /// Gets or sets the query that will be executed on a foreign key relationship whenever lookup values
        /// are required within the grid
        /// </summary>
        public RdbQuery WarehouseLocationQuery { get; set; }

        /// <summary>
        /// Gets or sets the current badge that is being used within the system when updating entities in the database.
        /// Since it is used, it is required within the grids required to return back to the user specific warehouse locations they have access to
        /// </summary>
        public Badge ErtsBadge { get; set; }

        /// <summary>
        /// Configures the grids requirements for displaying columns in the correct manner
        /// </summary>
        protected override void ConfigureColumns()
        {
            var propDescriptor = EntityPropertyDescriptors.ErtsInventoryReceipt;

            GridViewAdapter.AddColumn(Resources.PiecesToReceiveCaption, propDescriptor.PiecesReceived.Name, 50)
                .DefaultPosition(0)
                .DefaultVisible(true)
                .ReadOnly(false)
                .Mask(CYRETIXMaskType.RegEx, "^[0-9]{1,4}$")
                .Summary(DevExpress.Data.SummaryItemType.Sum)
                .CreateColumn();

            GridViewAdapter.AddColumn(Resources.WarehouseLocationCaption, propDescriptor.ErtsWarehouseLocation.Name, 200)
                .DefaultPosition(10)
                .DefaultVisible(true)
                .ReadOnly(false)
                .Repository(new WarehouseLocationRepositoryHandler(WarehouseLocationQuery, ErtsBadge))                    
                .CreateColumn();

            GridViewAdapter.AddColumn(Resources.WarehouseLocationReferenceCaption, propDescriptor.WarehouseLocationReference.Name, 100)
                .DefaultPosition(20)
                .DefaultVisible(true)
                .ReadOnly(false)
                .Mask(CYRETIXMaskType.RegEx, "^[A-Z0-9 \\.,\\-\\(\\)\"/'\\+:=\\?!&%\\*;<>\\{\\}\\[\\]_\\^#~@£\\\\$]{1,50}$")
                .CreateColumn();
        }

        /// <summary>
        /// Configures the grids requirements for functions required within the grid at a global level
        /// </summary>
        protected override void ConfigureGridSettings()
        {
            // No need for sorting
            GridViewAdapter.AllowSort = false;

            // Disable column customisations since only 3 columns to hide/unhide
            GridViewAdapter.AllowColumnCustomisation = false;

            // Disable column filtering
            GridViewAdapter.AllowColumnFiltering = false;

            // No need to allow group by
            GridViewAdapter.AllowGroupBy = false;

            // Grid is editable so that receipts can be entered on this screen
            GridViewAdapter.ReadOnly = false;

            // Can select elements from the grid
            GridViewAdapter.AllowMultipleRowSelect = true;

            // Allow access to the 'best fit' feature to allow user to auto-size grid columns
            GridViewAdapter.AllowBestFitOptions = true;

            // Empty space placed at the bottom of the dataItem grid to notify user
            // that they can simply 'arrow down' to place cursor on a new gridrow
            GridViewAdapter.AllowNewRowOnDownArrow = true;

            // Hide any borders within the grid
            GridViewAdapter.ShowBorder = false;
        }
    }
}
