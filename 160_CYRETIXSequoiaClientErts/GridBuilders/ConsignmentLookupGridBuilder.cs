/*
 * Builds a read-only, single-select lookup grid for ErtsInventory consignments. It shows the
 * master and house air waybill, the split reference, the goods description and the customs status.
 * ConfigureColumns binds each column to an ErtsInventory property through the property name from
 * EntityPropertyDescriptors. ConfigureGridSettings fixes the column layout but still lets users
 * filter columns to narrow the lookup.
 */
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Erts.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;

namespace CYRETIX.Sequoia.Client.Erts.GridBuilders
{
    public class ConsignmentLookupGridBuilder : GridBuilderBase
    {
        #region Overrides of GridBuilderBase

        /// <summary>
        /// Configure columns 
        /// </summary>
        protected override void ConfigureColumns()
        {
            var consignment = EntityPropertyDescriptors.ErtsInventory;
            // Each column binds through the descriptor's Name string, so it stays tied to the
            // ErtsInventory property it names. DefaultPosition values 0 to 40, in steps of ten,
            // give the default left-to-right order.
            GridViewAdapter.AddColumn(Resources.ConsignmentMasterAirWaybillCaption, consignment.AirWaybillMasterFull.Name, 100).DefaultPosition(0).DefaultVisible(true).CreateColumn();
            GridViewAdapter.AddColumn(Resources.ConsignmentHouseAirWaybillCaption, consignment.AirWaybillHouse.Name, 80).DefaultPosition(10).DefaultVisible(true).CreateColumn();
            GridViewAdapter.AddColumn(Resources.ConsignmentSplitCaption, consignment.AirWaybillSplitReference.Name, 50).DefaultPosition(20).DefaultVisible(true).CreateColumn();
            GridViewAdapter.AddColumn(Resources.GoodsDescriptionCaption, consignment.GoodsDescription.Name, 120).DefaultPosition(30).DefaultVisible(true).CreateColumn();
            GridViewAdapter.AddColumn(Resources.CustomsStatusCaption, consignment.CustomsStatus.Name, 120).DefaultPosition(40).DefaultVisible(true).CreateColumn();
        }

        protected override void ConfigureGridSettings()
        {
            GridViewAdapter.ReadOnly = true;
            // The column set cannot be customised, but filtering stays on (unlike the warehouse
            // location lookup), so users can still search the list.
            GridViewAdapter.AllowColumnCustomisation = false;
            GridViewAdapter.AllowColumnFiltering = true;
            GridViewAdapter.AllowMultipleRowSelect = false;
            GridViewAdapter.AllowGroupBy = false;
        }

        #endregion
    }
}
