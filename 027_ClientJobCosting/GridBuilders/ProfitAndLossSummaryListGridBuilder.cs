/*
 * Defines the read-only profit and loss summary list bound to IProfitAndLossSummary, with sixteen
 * columns. They run from identifying fields (type, mode, references, customer, master, house,
 * split, origin and destination) to money columns (accruals, actual costs, outstanding and
 * invoiced sales, profit or loss) and end with a state column. Every column is visible by default
 * and ordered by positions 100 through 1600. ConfigureGridSettings allows sorting and saved column
 * customisation and assigns a context menu URI; unlike the other list grids here, it leaves
 * AllowGroupBy unset.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Entities.JobCosting;
using CYRETIX.Common;
using PublicResources = CYRETIX.Sequoia.Client.JobCosting.Properties.Resources;

namespace CYRETIX.Sequoia.Client.JobCosting.GridBuilders
{
    /// <summary>
    /// The base class is named through the partial namespace
    /// Infrastructure.SequoiaEntityGridBuilder. This resolves because the file's own namespace sits
    /// under CYRETIX.Sequoia.Client.
    /// </summary>
    public class ProfitAndLossSummaryListGridBuilder :
        Infrastructure.SequoiaEntityGridBuilder.SequoiaEntityGridBuilderBase
    {
        /// <summary>
        /// Each column is a single chained call ending in CreateColumn. Field names come from
        /// GetMemberName over IProfitAndLossSummary, so a renamed property breaks the build rather
        /// than silently unbinding the column.
        /// </summary>
        protected override void ConfigureColumns()
        {
            GridViewAdapter.AddColumn(
                    PublicResources.TypeProfitAndLossSummaryListColumnCaption,
                    Utilities.GetMemberName<IProfitAndLossSummary>(x => x.Type),
                    70)
                .DefaultPosition(100).DefaultVisible(true).CreateColumn();

            GridViewAdapter.AddColumn(
                    PublicResources.ModeProfitAndLossSummaryListColumnCaption,
                    Utilities.GetMemberName<IProfitAndLossSummary>(x => x.Mode),
                    50)
                .DefaultPosition(200).DefaultVisible(true).CreateColumn();

            // Caption resource keys don't always mirror the property they head, so pair them by
            // the lambda. The ReferenceType caption heads Reference, the ConsoleReferenceType
            // caption heads ConsolidationReference, and further down the OutstandingAccruals
            // caption heads Accruals.
            GridViewAdapter.AddColumn(
                    PublicResources.ReferenceTypeProfitAndLossSummaryListColumnCaption,
                    Utilities.GetMemberName<IProfitAndLossSummary>(x => x.Reference),
                    200)
                .DefaultPosition(300).DefaultVisible(true).CreateColumn();

            GridViewAdapter.AddColumn(
                    PublicResources.ConsoleReferenceTypeProfitAndLossSummaryListColumnCaption,
                    Utilities.GetMemberName<IProfitAndLossSummary>(x => x.ConsolidationReference),
                    120)
                .DefaultPosition(400).DefaultVisible(true).CreateColumn();

            GridViewAdapter.AddColumn(
                    PublicResources.CustomerNameTypeProfitAndLossSummaryListColumnCaption,
                    Utilities.GetMemberName<IProfitAndLossSummary>(x => x.CustomerName),
                    200)
                .DefaultPosition(500).DefaultVisible(true).CreateColumn();

            GridViewAdapter.AddColumn(
                    PublicResources.MasterProfitAndLossSummaryListColumnCaption,
                    Utilities.GetMemberName<IProfitAndLossSummary>(x => x.Master),
                    200)
                .DefaultPosition(600).DefaultVisible(true).CreateColumn();

            GridViewAdapter.AddColumn(
                    PublicResources.HouseProfitAndLossSummaryListColumnCaption,
                    Utilities.GetMemberName<IProfitAndLossSummary>(x => x.House),
                    200)
                .DefaultPosition(700).DefaultVisible(true).CreateColumn();

            // Split is the narrowest column at 40 pixels, with Mode next at 50.
            GridViewAdapter.AddColumn(
                    PublicResources.SplitReferenceProfitAndLossSummaryListColumnCaption,
                    Utilities.GetMemberName<IProfitAndLossSummary>(x => x.Split),
                    40)
                .DefaultPosition(800).DefaultVisible(true).CreateColumn();

            GridViewAdapter.AddColumn(
                    PublicResources.OriginProfitAndLossSummaryListColumnCaption,
                    Utilities.GetMemberName<IProfitAndLossSummary>(x => x.Origin),
                    80)
                .DefaultPosition(900).DefaultVisible(true).CreateColumn();

            GridViewAdapter.AddColumn(
                    PublicResources.DestinationProfitAndLossSummaryListColumnCaption,
                    Utilities.GetMemberName<IProfitAndLossSummary>(x => x.Destination),
                    80)
                .DefaultPosition(1000).DefaultVisible(true).CreateColumn();

            // From here to ProfitLoss the columns hold the money figures, with widths between 80
            // and 130 pixels.
            GridViewAdapter.AddColumn(
                    PublicResources.OutstandingAccrualsProfitAndLossSummaryListColumnCaption,
                    Utilities.GetMemberName<IProfitAndLossSummary>(x => x.Accruals),
                    130)
                .DefaultPosition(1100).DefaultVisible(true).CreateColumn();

            GridViewAdapter.AddColumn(
                    PublicResources.ActualCostsProfitAndLossSummaryListColumnCaption,
                    Utilities.GetMemberName<IProfitAndLossSummary>(x => x.ActualCosts),
                    90)
                .DefaultPosition(1200).DefaultVisible(true).CreateColumn();

            GridViewAdapter.AddColumn(
                    PublicResources.OutstandingSalesProfitAndLossSummaryListColumnCaption,
                    Utilities.GetMemberName<IProfitAndLossSummary>(x => x.OutstandingSales),
                    110)
                .DefaultPosition(1300).DefaultVisible(true).CreateColumn();

            GridViewAdapter.AddColumn(
                    PublicResources.InvoicedSalesProfitAndLossSummaryListColumnCaption,
                    Utilities.GetMemberName<IProfitAndLossSummary>(x => x.InvoicedSales),
                    100)
                .DefaultPosition(1400).DefaultVisible(true).CreateColumn();

            GridViewAdapter.AddColumn(
                    PublicResources.ProfitAndLossProfitAndLossSummaryListColumnCaption,
                    Utilities.GetMemberName<IProfitAndLossSummary>(x => x.ProfitLoss),
                    80)
                .DefaultPosition(1500).DefaultVisible(true).CreateColumn();

            // State comes last at position 1600. A new column after it would take 1700, and one
            // between existing columns can use any free value in the gap, such as 1550 between
            // ProfitLoss and State.
            GridViewAdapter.AddColumn(
                    PublicResources.StateProfitAndLossSummaryListColumnCaption,
                    Utilities.GetMemberName<IProfitAndLossSummary>(x => x.State),
                    100)
                .DefaultPosition(1600).DefaultVisible(true).CreateColumn();
        }

        protected override void ConfigureGridSettings()
        {
            this.GridViewAdapter.AllowMultipleRowSelect = false;
            this.GridViewAdapter.ShowBorder = false;
            // The list is read-only with single-row selection. Because sorting and customisation
            // saving are on, a user's column layout for this list can be kept.
            this.GridViewAdapter.ReadOnly = true;
            this.GridViewAdapter.AllowBestFitOptions = false;
            this.GridViewAdapter.AllowColumnCustomisation = true;
            this.GridViewAdapter.AllowSort = true;
            this.GridViewAdapter.AllowCustomisationSaving = true;
            // This URI ends with the builder's class name, whereas the other list grids in this
            // folder use a name ending in ContextMenu.
            this.GridViewAdapter.ContextMenuUri = "contextMenu://ProfitAndLossSummaryListGridBuilder";
        }
    }
}
