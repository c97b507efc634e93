/*
 * Builds a read-only grid of house item consignments for unloading remarks. After an item number
 * column it sets expected values beside actual ones for commodity code, gross mass and net mass.
 * The four mass columns share one numeric format and each carries a Sum summary.
 */
namespace CYRETIX.Sequoia.Client.Ctc.GridBuilders
{
    using System.Linq.Expressions;
    using CYRETIX.Common;
    using CYRETIX.Sequoia.Client.Ctc.Properties;
    using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
    using DevExpress.Data;

    public class CtcUnloadingRemarksHouseItemConsignmentsGridBuilder : SequoiaEntityGridBuilderBase
    {
        protected override void ConfigureColumns()
        {
            // ItemNumber gets 28 as its third argument, the smallest here. Positions then rise by
            // 100, from 100 to 700, across the seven columns.
            this.GridViewAdapter.AddColumn(Resources.CtcUnloadingRemarksHouseItemConsignmentsGridBuilderHouseItemNumberCaption, "ItemNumber", 28)
                .DefaultPosition(100)
                .DefaultVisible(true)
                .CreateColumn();


            // The expected and actual commodity codes sit next to each other at 200 and 300 and
            // have no numeric format or summary.
            this.GridViewAdapter.AddColumn(Resources.CtcUnloadingRemarksHouseItemConsignmentsGridBuilderExpectedCommodityCodeCaption, "ExpectedCommodityCode", 150)
                .DefaultPosition(200)
                .DefaultVisible(true)
                .CreateColumn();

            this.GridViewAdapter.AddColumn(Resources.CtcUnloadingRemarksHouseItemConsignmentsGridBuilderActualCommodityCodeCaption, "ActualCommodityCode", 125)
                .DefaultPosition(300)
                .DefaultVisible(true)
                .CreateColumn();


            // 0.###### prints up to six decimals and drops trailing zeros, so 12.340000 shows as
            // 12.34 and 7 shows as 7. SummaryItemType.Sum from DevExpress.Data asks for the column
            // total.
            this.GridViewAdapter.AddColumn(Resources.CtcUnloadingRemarksHouseItemConsignmentsGridBuilderExpectedGrossMassCaption, "ExpectedGrossMass", 115)
                .DefaultPosition(400)
                .DefaultVisible(true)
                .NumericDisplayFormat("0.######")
                .Summary(SummaryItemType.Sum)
                .CreateColumn();

            this.GridViewAdapter.AddColumn(Resources.CtcUnloadingRemarksHouseItemConsignmentsGridBuilderActualGrossMassCaption, "ActualGrossMass", 110)
                .DefaultPosition(500)
                .DefaultVisible(true)
                .NumericDisplayFormat("0.######")
                .Summary(SummaryItemType.Sum)
                .CreateColumn();

            // Net mass follows the same pattern as gross mass, expected before actual, so the four
            // mass columns alternate expected and actual in pairs.
            this.GridViewAdapter.AddColumn(Resources.CtcUnloadingRemarksHouseItemConsignmentsGridBuilderExpectedNetMassCaption, "ExpectedNetMass", 100)
                .DefaultPosition(600)
                .DefaultVisible(true)
                .NumericDisplayFormat("0.######")
                .Summary(SummaryItemType.Sum)
                .CreateColumn();

            this.GridViewAdapter.AddColumn(Resources.CtcUnloadingRemarksHouseItemConsignmentsGridBuilderActualNetMassCaption, "ActualNetMass", 100)
                .DefaultPosition(700)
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
            // ReadOnly is true. Selection is single-row; filtering, best fit, sorting and column
            // customisation are allowed, and grouping is off.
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
