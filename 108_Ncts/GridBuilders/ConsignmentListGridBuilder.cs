/*
 * Sets up a read-only, single-select, borderless grid of consignments with no grouping and no
 * best-fit, through the two overrides of GridBuilderBase. It has five columns bound by property
 * name to ConsignmentListViewObject, and the Packages and Weight columns carry a sum summary.
 */
using CYRETIX.Common;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;
using CYRETIX.Sequoia.Client.Ncts.TransitMovementEditor;
using DevExpress.Data;

namespace CYRETIX.Sequoia.Client.Ncts.GridBuilders
{
    public class ConsignmentListGridBuilder : GridBuilderBase
    {
        /// <summary>
        /// Each column gets a caption resource, the property name resolved from a lambda so the
        /// binding follows a property rename, and a number as the third argument; DefaultPosition
        /// values rise by 100 in the order of the calls.
        /// </summary>
        protected override void ConfigureColumns()
        {
            GridViewAdapter.AddColumn(Properties.Resources.ConsignmentTypeCaption, Utilities.GetMemberName<ConsignmentListViewObject>(x => x.ConsignmentType), 120)
                           .DefaultPosition(100).CreateColumn();

            GridViewAdapter.AddColumn(Properties.Resources.ConsignmentDetailsCaption, Utilities.GetMemberName<ConsignmentListViewObject>(x => x.Details), 150)
                           .DefaultPosition(200).CreateColumn();

            // SummaryItemType.Sum adds a DevExpress total under the column: rows of 2, 3 and 5
            // packages show 10.
            GridViewAdapter.AddColumn(Properties.Resources.PackagesCaption, Utilities.GetMemberName<ConsignmentListViewObject>(x => x.Packages), 80)
                           .DefaultPosition(300).Summary(SummaryItemType.Sum).CreateColumn();

            GridViewAdapter.AddColumn(Properties.Resources.GrossWeightCaption, Utilities.GetMemberName<ConsignmentListViewObject>(x => x.Weight), 100)
                           .DefaultPosition(400).Summary(SummaryItemType.Sum).CreateColumn();

            GridViewAdapter.AddColumn(Properties.Resources.ReferenceCaption, Utilities.GetMemberName<ConsignmentListViewObject>(x => x.Reference), 200)
                           .DefaultPosition(500).CreateColumn();
        }

        protected override void ConfigureGridSettings()
        {
            GridViewAdapter.AllowMultipleRowSelect = false;
            GridViewAdapter.ShowBorder = false;
            GridViewAdapter.ReadOnly = true;
            GridViewAdapter.AllowBestFitOptions = false;
            GridViewAdapter.AllowGroupBy = false;
        }
    }
}
