/*
 * Configures a read-only, single-select grid over UnassignedJobByAgentInventoryViewObject rows
 * with column filtering on, by overriding the column and settings hooks of
 * SequoiaEntityGridBuilderBase. Seven columns are bound to view-object properties through lambdas,
 * so a renamed property breaks the build rather than the binding. Each column is set explicitly to
 * be visible by default.
 */
using CYRETIX.Sequoia.Client.Job.MaintainInventoryTask;
using CYRETIX.Sequoia.Client.Job.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using CYRETIX.Common;

namespace CYRETIX.Sequoia.Client.Job.GridBuilders
{
    public class UnassignedJobsGridBuilder : SequoiaEntityGridBuilderBase
    {
        /// <summary>
        /// Positions run from 100 to 700 in steps of 100 and follow declaration order. Widths are
        /// 100 for reference, customer, consignor and consignee, 60 for origin and destination, and
        /// 80 for packages.
        /// </summary>
        protected override void ConfigureColumns()
        {
            // Each chain passes caption, field name and width to AddColumn, sets position and
            // visibility, and ends with CreateColumn, as every column in these builders does.
            GridViewAdapter.AddColumn(
                    Resources.UnassignedJobsGridBuilderReferenceColumn,
                    Utilities.GetMemberName<UnassignedJobByAgentInventoryViewObject>(x => x.Reference), 100)
                    .DefaultPosition(100)
                    .DefaultVisible(true)
                .CreateColumn();

            GridViewAdapter.AddColumn(
                    Resources.UnassignedJobsGridBuilderCustomerColumn,
                    Utilities.GetMemberName<UnassignedJobByAgentInventoryViewObject>(x => x.Customer), 100)
                    .DefaultPosition(200)
                    .DefaultVisible(true)
                .CreateColumn();

            GridViewAdapter.AddColumn(
                    Resources.UnassignedJobsGridBuilderOriginColumn,
                    Utilities.GetMemberName<UnassignedJobByAgentInventoryViewObject>(x => x.Origin), 60)
                    .DefaultPosition(300)
                    .DefaultVisible(true)
                .CreateColumn();

            GridViewAdapter.AddColumn(
                    Resources.UnassignedJobsGridBuilderDestinationColumn,
                    Utilities.GetMemberName<UnassignedJobByAgentInventoryViewObject>(x => x.Destination), 60)
                    .DefaultPosition(400)
                    .DefaultVisible(true)
                .CreateColumn();

            GridViewAdapter.AddColumn(
                    Resources.UnassignedJobsGridBuilderPackagesColumn,
                    Utilities.GetMemberName<UnassignedJobByAgentInventoryViewObject>(x => x.Packages), 80)
                    .DefaultPosition(500)
                    .DefaultVisible(true)
                .CreateColumn();

            GridViewAdapter.AddColumn(
                    Resources.UnassignedJobsGridBuilderConsignorColumn,
                    Utilities.GetMemberName<UnassignedJobByAgentInventoryViewObject>(x => x.Consignor), 100)
                    .DefaultPosition(600)
                    .DefaultVisible(true)
                .CreateColumn();

            GridViewAdapter.AddColumn(
                    Resources.UnassignedJobsGridBuilderConsigneeColumn,
                    Utilities.GetMemberName<UnassignedJobByAgentInventoryViewObject>(x => x.Consignee), 100)
                    .DefaultPosition(700)
                    .DefaultVisible(true)
                .CreateColumn();
        }

        /// <summary>
        /// Unlike the job list grid, this grid turns column filtering on and sets no border,
        /// best-fit or context menu options of its own.
        /// </summary>
        protected override void ConfigureGridSettings()
        {
            GridViewAdapter.AllowColumnFiltering = true;
            GridViewAdapter.ReadOnly = true;
            GridViewAdapter.AllowMultipleRowSelect = false;
        }
    }
}
