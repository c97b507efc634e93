/*
 * Builds the grid of unassigned jobs for a shipment list, in which each row is a
 * CheckableDataRowObject wrapping a JobHeader. The check column binds to the wrapper's
 * CheckedStatus member. Each data column binds to a "Target."-prefixed path, so it reads through
 * the wrapper into the wrapped job's properties. ConfigureGridSettings allows selecting several
 * rows and turns off the border, best-fit options and grouping.
 */
using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel;
using static CYRETIX.Sequoia.BusinessObjectModel.EntityPropertyDescriptors;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Enums;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;
using CYRETIX.Sequoia.Client.Export.Properties;

namespace CYRETIX.Sequoia.Client.Export.GridBuilders
{
    internal class UnassignedJobsByShipmentListGridBuilder : GridBuilderBase
    {
        protected override void ConfigureColumns()
        {
            // The descriptor supplies the JobHeader property names. These names are relative to
            // the job itself, which is why each one below is prefixed with "Target.".
            JobHeaderPropertyDescriptor jobHeaderDescriptor = EntityPropertyDescriptors.JobHeader;

            // The check column has an empty caption and is the only editable column. Its default
            // position 0 places it before the data columns, which start at 100, and filtering is
            // off for it.
            GridViewAdapter.AddColumn(string.Empty, Utilities.GetMemberName<CheckableDataRowObject<JobHeader>>(x => x.CheckedStatus), 50)
                .DefaultPosition(0)
                .AllowFilter(false)
                .ReadOnly(false).CreateColumn();

            // "Target." + the JobReference name yields a nested path, for example
            // Target.JobReference, that the grid resolves from the wrapper row into the wrapped
            // JobHeader.
            GridViewAdapter.AddColumn(Resources.UnassignedJobsByShipmentListJobReferenceColumn, "Target." + jobHeaderDescriptor.JobReference.Name, 120)
                .DefaultPosition(100)
                .ReadOnly(true).CreateColumn();

            GridViewAdapter.AddColumn(Resources.UnassignedJobsByShipmentListCustomerColumn, "Target." + jobHeaderDescriptor.Customer.Name_.Name, 150)
                .DefaultPosition(200)
                .ReadOnly(true).CreateColumn();

            GridViewAdapter.AddColumn(Resources.UnassignedJobsByShipmentListOriginColumn, "Target." + jobHeaderDescriptor.Origin.IataPortCode.Name, 65)
                .DefaultPosition(300)
                .ReadOnly(true).CreateColumn();
            
            GridViewAdapter.AddColumn(Resources.UnassignedJobsByShipmentListDestinationColumn, "Target." + jobHeaderDescriptor.Destination.IataPortCode.Name, 65)
                .DefaultPosition(400)
                .ReadOnly(true).CreateColumn();

            GridViewAdapter.AddColumn(Resources.UnassignedJobsByShipmentListPackagesColumn, "Target." + jobHeaderDescriptor.Packages.Name, 70)
                .DefaultPosition(500)
                .ReadOnly(true).CreateColumn();

            GridViewAdapter.AddColumn(Resources.UnassignedJobsByShipmentListGoodsDescriptionColumn, "Target." + jobHeaderDescriptor.GoodsDescription.Name, 150)
                .DefaultPosition(600)
                .ReadOnly(true).CreateColumn();

            // The CT status column binds to the Code of CommunityTransitStatus, one level deeper
            // than the other columns. Its position jumps from 600 to 800, and because positions
            // are only relative, the next column still follows directly after.
            GridViewAdapter.AddColumn(Resources.UnassignedJobsByShipmentListCTStatusColumn, "Target." + jobHeaderDescriptor.CommunityTransitStatus.Code.Name, 80)
                .DefaultPosition(800)
                .ReadOnly(true).CreateColumn();

            GridViewAdapter.AddColumn(Resources.UnassignedJobsByShipmentListConsignorColumn, "Target." + jobHeaderDescriptor.Consignor.Name_.Name, 150)
                .DefaultPosition(900)
                .ReadOnly(true).CreateColumn();

            GridViewAdapter.AddColumn(Resources.UnassignedJobsByShipmentListConsigneeColumn, "Target." + jobHeaderDescriptor.Consignee.Name_.Name, 150)
                .DefaultPosition(1000)
                .ReadOnly(true).CreateColumn();
        }

        /// <summary>
        /// Grid-level ReadOnly is not set here, unlike in the single-select builders, and the check
        /// column is marked editable.
        /// </summary>
        protected override void ConfigureGridSettings()
        {
            // Enable multiple row selections
            GridViewAdapter.AllowMultipleRowSelect = true;

            GridViewAdapter.ShowBorder = false;
            GridViewAdapter.AllowBestFitOptions = false;
            GridViewAdapter.AllowGroupBy = false;
        }
    }
}
