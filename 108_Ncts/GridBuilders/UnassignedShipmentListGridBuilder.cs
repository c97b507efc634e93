/*
 * Configures the unassigned shipment grid, whose rows are CheckableDataRowObject wrappers around
 * NctsUnassignedShipmentRecord. An editable check column bound to the wrapper's CheckedStatus
 * comes first and is excluded from filtering. It is followed by five read-only columns for type,
 * origin, destination, master and house, read from the wrapped record through the "Target." path.
 * Multiple rows can be selected.
 */
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;

namespace CYRETIX.Sequoia.Client.Ncts.GridBuilders
{
	/// <summary>
	/// Used by unassigned shipment grid.
	/// </summary>
	public class UnassignedShipmentListGridBuilder : GridBuilderBase
	{
		protected override void ConfigureColumns()
		{
			var unassignedShipmentRecordPropertyDescriptor = BusinessObjectModel.EntityPropertyDescriptors.NctsUnassignedShipmentRecord;

            // CheckedStatus is a member of the wrapper, not the record, so this name has no
            // Target. prefix.
            GridViewAdapter.AddColumn(string.Empty, CYRETIX.Common.Utilities.GetMemberName((CheckableDataRowObject<BusinessObjectModel.NctsUnassignedShipmentRecord> x) => x.CheckedStatus), 50)
                .DefaultPosition(0)
                .AllowFilter(false)
                .ReadOnly(false)
                .CreateColumn();

            // For example, a ShipmentType descriptor whose Name is ShipmentType binds this column
            // to "Target.ShipmentType". There is no internal reference column, so positions run
            // from 100 to 500.
            GridViewAdapter.AddColumn(Properties.Resources.UnassignedShipmentListGridBuilderTypeColumnCaption, "Target." + unassignedShipmentRecordPropertyDescriptor.ShipmentType.Name, 100)
                .DefaultPosition(100)
				.ReadOnly()
				.CreateColumn();

            GridViewAdapter.AddColumn(Properties.Resources.UnassignedShipmentListGridBuilderOriginColumnCaption, "Target." + unassignedShipmentRecordPropertyDescriptor.Origin.Name, 80)
                .DefaultPosition(200)
				.ReadOnly()
				.CreateColumn();

            GridViewAdapter.AddColumn(Properties.Resources.UnassignedShipmentListGridBuilderDestinationColumnCaption, "Target." + unassignedShipmentRecordPropertyDescriptor.Destination.Name, 80)
                .DefaultPosition(300)
				.ReadOnly()
				.CreateColumn();

            GridViewAdapter.AddColumn(Properties.Resources.UnassignedShipmentListGridBuilderMasterColumnCaption, "Target." + unassignedShipmentRecordPropertyDescriptor.Master.Name, 100)
                .DefaultPosition(400)
				.ReadOnly()
				.CreateColumn();

            GridViewAdapter.AddColumn(Properties.Resources.UnassignedShipmentListGridBuilderHouseColumnCaption, "Target." + unassignedShipmentRecordPropertyDescriptor.House.Name, 100)
                .DefaultPosition(500)
				.ReadOnly()
				.CreateColumn();
		}

		protected override void ConfigureGridSettings()
		{
			// No grid-wide ReadOnly is set. The data columns are each marked read-only while the
			// check column stays editable.
			GridViewAdapter.AllowMultipleRowSelect = true;
			GridViewAdapter.ShowBorder = false;
			GridViewAdapter.AllowBestFitOptions = false;
			GridViewAdapter.AllowGroupBy = false;
		}
	}
}
