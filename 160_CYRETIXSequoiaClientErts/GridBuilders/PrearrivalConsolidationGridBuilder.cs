/*
 * Builds an editable grid over ErtsInventory, taking each column's binding name from
 * EntityPropertyDescriptors rather than from a lambda. Free-text columns carry regular-expression
 * masks, and the origin, destination, shipment description code and agent columns get repository
 * handlers. Three columns start hidden. The grid settings allow editing, column customisation,
 * best-fit options and a new row on the down arrow, while sorting, filtering, grouping and
 * multiple selection are off.
 */
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Enums;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder.Repository;

namespace CYRETIX.Sequoia.Client.Erts.GridBuilders
{
    using CYRETIX.Sequoia.Client.Erts.ConsignmentsPage;
    using CYRETIX.Sequoia.Client.Erts.Properties;
    using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;
    using CYRETIX.Sequoia.BusinessObjectModel;

    /// <summary>
    /// Provides a mechanism for instantiating and configuring a grid view.
    /// </summary>
    public class PrearrivalConsolidationGridBuilder : GridBuilderBase
    {
        #region GridSettings
        protected override void ConfigureColumns()
        {
            var ertsInventory = EntityPropertyDescriptors.ErtsInventory;

            // The house air waybill must be exactly eight uppercase letters or digits, so
            // "AB123456" passes, while "ab123456" or a seven-character value does not.
            GridViewAdapter.AddColumn(Resources.ConsignmentHouseAirWaybillCaption, ertsInventory.AirWaybillHouse.Name, 80)
                .DefaultPosition(10)
                .DefaultVisible(true)
                .Mask(CYRETIXMaskType.RegEx, "^[A-Z0-9]{8}$")
                .CreateColumn();

            GridViewAdapter.AddColumn(Resources.OriginCaption, ertsInventory.OriginUnLocation.Name, 50)
                .DefaultPosition(20)
                .DefaultVisible(true)
                .Repository(new ErtsAirportOfOrignRepositoryHandler())
                .CreateColumn();

            GridViewAdapter.AddColumn(Resources.DestinationCaption, ertsInventory.DestinationUnLocation.Name, 50)
                .DefaultPosition(30)
                .DefaultVisible(true)
                .Repository(new ErtsAirportOfDestinationRepositoryHandler())
                .CreateColumn();

            // The mask takes one to four digits, so piece counts range from 0 to 9999, and a blank
            // or negative entry does not match.
            GridViewAdapter.AddColumn(Resources.PiecesExpectedCaption, ertsInventory.PiecesExpected.Name, 50)
                .DefaultPosition(40)
                .DefaultVisible(true)
                .Mask(CYRETIXMaskType.RegEx, "^[0-9]{1,4}$")
                .CreateColumn();

            // The mask takes up to five whole digits and at most one decimal place: "12345.6" and
            // "80" pass, "12.34" and "123456" fail. Positions 50 and 60 are left free before this
            // column.
            GridViewAdapter.AddColumn(Resources.GrossWeightCaption,ertsInventory.GrossWeight.Name, 80)
                .DefaultPosition(70)
                .Mask(CYRETIXMaskType.RegEx,"^[0-9]{1,5}(\\.[0-9]{1})?$")
                .DefaultVisible(true)
                .CreateColumn();

            // The mask takes zero to fifteen uppercase letters, digits or spaces, so an empty
            // description passes, while lowercase letters or punctuation do not.
            GridViewAdapter.AddColumn(Resources.GoodsDescriptionCaption, ertsInventory.GoodsDescription.Name, 250)
                .DefaultPosition(80)
                .DefaultVisible(true)
                .Mask(CYRETIXMaskType.RegEx,"^[A-Z0-9 ]{0,15}$")
                .CreateColumn();


            GridViewAdapter.AddColumn(Resources.ConsolidationShipmentDescriptionCodeCaption, ertsInventory.SdcCode.Name, 50)
                .Repository(new ShipmentDescriptionCodeRepositoryHandler())
                .DefaultPosition(90)
                .DefaultVisible(true)
                .CreateColumn();
            
            GridViewAdapter.AddColumn(Resources.AgentCaption, ertsInventory.Agent.Name, 70)
                .DefaultPosition(100)
                .DefaultVisible(true)
                .Repository(new AgentRepositoryHandler())
                .CreateColumn();

            // Status 2, customs status and agent reference start hidden through
            // DefaultVisible(false); positions 130 and 150 are left unused between them.
            GridViewAdapter.AddColumn(Resources.Status2Caption, ertsInventory.Status2SetYesNo.Name, 50)
                .DefaultPosition(110)
                .DefaultVisible(false)
                .CreateColumn();

            GridViewAdapter.AddColumn(Resources.CustomsStatusCaption, ertsInventory.CustomsStatus.Name, 200)
                .DefaultPosition(120)
                .DefaultVisible(false)
                .CreateColumn();

            GridViewAdapter.AddColumn(Resources.AgentReferenceCaption, ertsInventory.AgentReference.Name, 120)
                .DefaultPosition(140)
                .DefaultVisible(false)
                .CreateColumn();

            GridViewAdapter.AddColumn(Resources.StatusDescriptionCaption, ertsInventory.ErtsInventoryStatusDescription.Name, 125)
                .DefaultPosition(160)
                .DefaultVisible(true)
                .CreateColumn();
        }

        protected override void ConfigureGridSettings()
        {
            // Sorting is turned off here, unlike in DeliverGoodsGridBuilder, so the user cannot
            // reorder rows by column.
            GridViewAdapter.AllowSort = false;
            GridViewAdapter.AllowColumnCustomisation = true;
            GridViewAdapter.AllowColumnFiltering = false;
            GridViewAdapter.ReadOnly = false;
            GridViewAdapter.AllowGroupBy = false;
            GridViewAdapter.AllowMultipleRowSelect = false;
            GridViewAdapter.AllowBestFitOptions = true;
            // AllowNewRowOnDownArrow is set only in this builder among these, which matches its
            // grid-level ReadOnly of false at 531.
            GridViewAdapter.AllowNewRowOnDownArrow = true;
            GridViewAdapter.ContextMenuUri = "contextMenu://prearrivalConsolidationGridContextMenu";
        }
        #endregion
    }
}
