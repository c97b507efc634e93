/*
 * Builds a read-only grid of house consignments for unloading remarks. It shows each house number
 * with its expected and actual gross mass, and adds a summed total for both mass columns.
 */
namespace CYRETIX.Sequoia.Client.Ctc.GridBuilders
{
    using System.Linq.Expressions;
    using CYRETIX.Common;
    using CYRETIX.Sequoia.Client.Ctc.Properties;
    using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
    using DevExpress.Data;

    public class CtcUnloadingRemarksHouseConsignmentsGridBuilder : SequoiaEntityGridBuilderBase
    {
        protected override void ConfigureColumns()
        {
            // The house number column gets 23 as its third AddColumn argument, against 120 for
            // each mass column.
            this.GridViewAdapter.AddColumn(Resources.CtcUnloadingRemarksHouseConsignmentsGridBuilderHouseNumberCaption, "HouseNumber", 23)
                .DefaultPosition(100)
                .DefaultVisible(true)
                .CreateColumn();

            // The format 0.###### shows at least one integer digit and up to six decimals and
            // drops trailing zeros: 1250.500 shows as 1250.5 and 0.1234567 as 0.123457.
            // Summary(SummaryItemType.Sum) adds a sum of the column.
            this.GridViewAdapter.AddColumn(Resources.CtcUnloadingRemarksHouseConsignmentsGridBuilderExpectedGrossMassCaption, "ExpectedGrossMass", 120)
                .DefaultPosition(200)
                .DefaultVisible(true)
                .NumericDisplayFormat("0.######")
                .Summary(SummaryItemType.Sum)
                .CreateColumn();

            this.GridViewAdapter.AddColumn(Resources.CtcUnloadingRemarksHouseConsignmentsGridBuilderActualGrossMassCaption, "ActualGrossMass", 120)
                .DefaultPosition(300)
                .DefaultVisible(true)
                .NumericDisplayFormat("0.######")
                .Summary(SummaryItemType.Sum)
                .CreateColumn();
        }

        protected override void ConfigureGridSettings()
        {
            this.GridViewAdapter.AllowMultipleRowSelect = false;
            this.GridViewAdapter.ShowBorder = true;
            this.GridViewAdapter.ShowRecordIndicator = false;
            // ReadOnly is true, while filtering, sorting and column customisation are allowed.
            this.GridViewAdapter.ReadOnly = true;
            this.GridViewAdapter.AllowColumnFiltering = true;
            this.GridViewAdapter.AllowBestFitOptions = true;
            this.GridViewAdapter.AllowColumnCustomisation = true;
            this.GridViewAdapter.AllowSort = true;
            this.GridViewAdapter.AllowCustomisationSaving = false;
            this.GridViewAdapter.AllowGroupBy = false;
        }
    }
}
