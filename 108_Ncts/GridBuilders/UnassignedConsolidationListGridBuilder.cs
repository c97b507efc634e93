/*
 * Configures the unassigned consolidation grid, whose rows are CheckableDataRowObject wrappers
 * around NctsUnassignedConsolidationRecord. The first column binds to the wrapper's CheckedStatus
 * and is editable and excluded from filtering. The six data columns reach into the wrapped record
 * through a "Target." property path and are read-only. Several rows may be selected at once.
 */
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using CYRETIX.Sequoia.Client.Ncts.Properties;

namespace CYRETIX.Sequoia.Client.Ncts.GridBuilders
{
	/// <summary>
	/// Used by unassigned consolidation grid.
	/// </summary>
	public class UnassignedConsolidationListGridBuilder : GridBuilderBase
	{
		protected override void ConfigureColumns()
		{
			// The descriptor supplies the names of the record's own properties; each name is then
			// prefixed with the wrapper member that holds the record.
			var unassignedConsolidationRecordPropertyDescriptor = BusinessObjectModel.EntityPropertyDescriptors.NctsUnassignedConsolidationRecord;

            // CheckedStatus belongs to the wrapper itself, so this column name carries no Target.
            // prefix.
            GridViewAdapter.AddColumn(string.Empty, CYRETIX.Common.Utilities.GetMemberName((CheckableDataRowObject<BusinessObjectModel.NctsUnassignedConsolidationRecord> x) => x.CheckedStatus), 50)
                .DefaultPosition(0)
                .AllowFilter(false)
                .ReadOnly(false)
                .CreateColumn();
            
            // The column name becomes a nested path: a descriptor Name of ConsolidationType gives
            // the bound field "Target.ConsolidationType", read from the record inside each row
            // wrapper. Without the prefix, the name would refer to a member of the wrapper rather
            // than the record.
            GridViewAdapter.AddColumn(Resources.UnassignedConsolidationListGridBuilderTypeColumnCaption, "Target." + unassignedConsolidationRecordPropertyDescriptor.ConsolidationType.Name, 100)
                .DefaultPosition(100)
				.ReadOnly()
				.CreateColumn();

            // Internal reference gets the widest data column, 120; this column is absent from the
            // shipment grid.
            GridViewAdapter.AddColumn(Resources.UnassignedConsolidationListGridBuilderInternalReferenceColumnCaption, "Target." + unassignedConsolidationRecordPropertyDescriptor.InternalReference.Name, 120)
                .DefaultPosition(200)
				.ReadOnly()
				.CreateColumn();

            GridViewAdapter.AddColumn(Resources.UnassignedConsolidationListGridBuilderOriginColumnCaption, "Target." + unassignedConsolidationRecordPropertyDescriptor.Origin.Name, 80)
                .DefaultPosition(300)
				.ReadOnly()
				.CreateColumn();

            GridViewAdapter.AddColumn(Resources.UnassignedConsolidationListGridBuilderDestinationColumnCaption, "Target." + unassignedConsolidationRecordPropertyDescriptor.Destination.Name, 80)
                .DefaultPosition(400)
				.ReadOnly()
				.CreateColumn();

            GridViewAdapter.AddColumn(Resources.UnassignedConsolidationListGridBuilderMasterColumnCaption, "Target." + unassignedConsolidationRecordPropertyDescriptor.Master.Name, 100)
                .DefaultPosition(500)
				.ReadOnly()
				.CreateColumn();

            GridViewAdapter.AddColumn(Resources.UnassignedConsolidationListGridBuilderHouseColumnCaption, "Target." + unassignedConsolidationRecordPropertyDescriptor.House.Name, 100)
                .DefaultPosition(600)
				.ReadOnly()
				.CreateColumn();
		}

		protected override void ConfigureGridSettings()
		{
			// No grid-wide ReadOnly is set here, unlike the agent inventory grid. Instead, each
			// data column is made read-only on its own while the check column stays editable.
			GridViewAdapter.AllowMultipleRowSelect = true;
			GridViewAdapter.ShowBorder = false;
			GridViewAdapter.AllowBestFitOptions = false;
			GridViewAdapter.AllowGroupBy = false;
		}
	}
}
