/*
 * Sets up a read-only report grid of guarantee summaries, bound to ICtGuaranteeSummary members.
 * ConfigureColumns adds three date columns, references, goods details, money and liability
 * columns, and gross weight. It also adds one unbound status column whose value comes from a
 * converter. ConfigureGridSettings makes the grid read-only but leaves sorting and column
 * customisation on. Both methods override SequoiaEntityGridBuilderBase hooks and work through
 * GridViewAdapter.
 */
namespace CYRETIX.Sequoia.Client.Ncts.GridBuilders
{
    using CYRETIX.Common;
    using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
    using CYRETIX.Sequoia.Client.Ncts.GridBuilders.Repository;
    using CYRETIX.Sequoia.Client.Ncts.Properties;
    using CYRETIX.Sequoia.Common.Domain.Entities.Ncts;

    public class NctsCtGuaranteeReportGridBuilder : SequoiaEntityGridBuilderBase
    {
        protected override void ConfigureColumns()
        {
            // The "d" mask format is the .NET short date pattern, so only the date part shows. The
            // into-transit and write-off date columns use the same format.
            this.GridViewAdapter.AddColumn(Resources.NctsCtGuaranteeReportGridBuilderDateOfMovementCaption, Utilities.GetMemberName<ICtGuaranteeSummary>(x => x.MovementDate), 120)
                .DefaultPosition(100)
                .Mask(CYRETIXMaskType.DateTime, "d")
                .ReadOnly(true)
                .CreateColumn();

            this.GridViewAdapter.AddColumn(Resources.NctsCtGuaranteeReportGridBuilderIntoTransitDateCaption, Utilities.GetMemberName<ICtGuaranteeSummary>(x => x.IntoTransitDate), 100)
                .DefaultPosition(200)
                .Mask(CYRETIXMaskType.DateTime, "d")
                .ReadOnly(true)
                .CreateColumn();

            this.GridViewAdapter.AddColumn(Resources.NctsCtGuaranteeReportGridBuilderWriteOffDateCaption, Utilities.GetMemberName<ICtGuaranteeSummary>(x => x.WriteOffDate), 100)
                .DefaultPosition(300)
                .Mask(CYRETIXMaskType.DateTime, "d")
                .ReadOnly(true)
                .CreateColumn();

            // From here on, the bound columns carry no mask, only a caption, field, position and
            // ReadOnly(true).
            this.GridViewAdapter.AddColumn(Resources.NctsCtGuaranteeReportGridBuilderGuaranteeReferenceCaption, Utilities.GetMemberName<ICtGuaranteeSummary>(x => x.GuaranteeReference), 180)
                .DefaultPosition(400)
                .ReadOnly(true)
                .CreateColumn();

            this.GridViewAdapter.AddColumn(Resources.NctsCtGuaranteeReportGridBuilderMRNCaption, Utilities.GetMemberName<ICtGuaranteeSummary>(x => x.MovementReference), 160)
                .DefaultPosition(500)
                .ReadOnly(true)
                .CreateColumn();

            this.GridViewAdapter.AddColumn(Resources.NctsCtGuaranteeReportGridBuilderLRNCaption, Utilities.GetMemberName<ICtGuaranteeSummary>(x => x.LocalReference), 160)
                .DefaultPosition(600)
                .ReadOnly(true)
                .CreateColumn();

            this.GridViewAdapter.AddColumn(Resources.NctsCtGuaranteeReportGridBuilderCommodityCodeCaption, Utilities.GetMemberName<ICtGuaranteeSummary>(x => x.CommodityCode), 100)
                .DefaultPosition(700)
                .ReadOnly(true)
                .CreateColumn();

            this.GridViewAdapter.AddColumn(Resources.NctsCtGuaranteeReportGridBuilderGoodsDescriptionCaption, Utilities.GetMemberName<ICtGuaranteeSummary>(x => x.GoodsDescription), 200)
                .DefaultPosition(800)
                .ReadOnly(true)
                .CreateColumn();

            // Unlike the editable item grid, the value and liability columns here set no
            // NumericDisplayFormat and no alignment.
            this.GridViewAdapter.AddColumn(Resources.NctsCtGuaranteeReportGridBuilderValueOfGoodsCaption, Utilities.GetMemberName<ICtGuaranteeSummary>(x => x.Value), 100)
                .DefaultPosition(900)
                .ReadOnly(true)
                .CreateColumn();

            this.GridViewAdapter.AddColumn(Resources.NctsCtGuaranteeReportGridBuilderPotentialDutyCaption, Utilities.GetMemberName<ICtGuaranteeSummary>(x => x.PotentialDuty), 100)
                .DefaultPosition(1000)
                .ReadOnly(true)
                .CreateColumn();

            this.GridViewAdapter.AddColumn(Resources.NctsCtGuaranteeReportGridBuilderPotentialVatCaption, Utilities.GetMemberName<ICtGuaranteeSummary>(x => x.PotentialVat), 100)
                .DefaultPosition(1100)
                .ReadOnly(true)
                .CreateColumn();

            this.GridViewAdapter.AddColumn(Resources.NctsCtGuaranteeReportGridBuilderPotentialOtherCaption, Utilities.GetMemberName<ICtGuaranteeSummary>(x => x.PotentialOther), 100)
                .DefaultPosition(1200)
                .ReadOnly(true)
                .CreateColumn();

            this.GridViewAdapter.AddColumn(Resources.NctsCtGuaranteeReportGridBuilderTotalPotentialLiabilityCaption, Utilities.GetMemberName<ICtGuaranteeSummary>(x => x.TotalPotentialLiability), 120)
                .DefaultPosition(1300)
                .ReadOnly(true)
                .CreateColumn();

            // This column is unbound because the literal field name is not an ICtGuaranteeSummary
            // member. Its cell value comes from NctsCtGuaranteeReportStatusDataConverter through
            // UnboundConverter, not through an image converter as in the item grid.
            this.GridViewAdapter.AddColumn(Resources.NctsCtGuaranteeReportGridBuilderStatusCaption, "UnboundCtGuaranteeReportStatusColumn", 100)
                .DefaultPosition(1400)
                .UnboundConverter(new NctsCtGuaranteeReportStatusDataConverter())
                .ReadOnly(true)
                .CreateColumn();

            // Gross weight is added last and has the highest position, 1500, so it comes after the
            // status column at 1400.
            this.GridViewAdapter.AddColumn(Resources.NctsCtGuaranteeReportGridBuilderGrossWeightCaption, Utilities.GetMemberName<ICtGuaranteeSummary>(x => x.GrossWeight), 100)
                .DefaultPosition(1500)
                .ReadOnly(true)
                .CreateColumn();
        }

        /// <summary>
        /// ShowRecordIndicator and AllowColumnFiltering are not set here, so they keep whatever the
        /// base class gives. Sorting is allowed, unlike in the item grid, and best-fit options are
        /// off.
        /// </summary>
        protected override void ConfigureGridSettings()
        {
            base.GridViewAdapter.AllowMultipleRowSelect = false;
            base.GridViewAdapter.ShowBorder = false;
            base.GridViewAdapter.ReadOnly = true;
            base.GridViewAdapter.AllowBestFitOptions = false;
            base.GridViewAdapter.AllowColumnCustomisation = true;
            base.GridViewAdapter.AllowSort = true;
            base.GridViewAdapter.AllowCustomisationSaving = true;
            base.GridViewAdapter.AllowGroupBy = false;
        }
    }
}
