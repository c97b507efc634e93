/*
 * Builds a read-only report grid of FSD declarations with nine columns at positions 100 to 900.
 * Seven columns bind to members of IFsdDeclarationReportRow named through lambdas. The
 * entry-number and acceptance-time columns instead use fixed string field names, and each is given
 * its own data converter through UnboundConverter. Every column is read-only. The grid settings
 * turn off customisation and its saving, filtering, grouping, export and the export menu, new rows
 * and multi-select.
 */
namespace CYRETIX.Sequoia.Client.Customs.UK.GuidBuilders
{
    using CYRETIX.Sequoia.Client.Customs.UK.DataConverters;
    using CYRETIX.Sequoia.Client.Customs.UK.Properties;
    using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
    using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
    using CYRETIX.Common;

    /// <summary>
    /// A class to build the FSD declaration report grid
    /// </summary>
    public class FsdDeclarationReportGridBuilder : SequoiaEntityGridBuilderBase
    {
        /// <summary>
        /// Builds the columns of the gird.
        /// </summary>
        protected override void ConfigureColumns()
        {
            // Declaration type comes first at position 100 and is the narrowest column at 90.
            GridViewAdapter.AddColumn(Resources.FsdReportTypeCaption,
                                      Utilities.GetMemberName<IFsdDeclarationReportRow>(x => x.DeclarationType), 90)
                .DefaultPosition(100)
                .ReadOnly()
                .CreateColumn();

            // This field name is a literal that matches no member of the row interface. Instead of
            // a bound property, the column is given an FsdDeclarationReportRowDataConverter
            // through UnboundConverter.
            GridViewAdapter.AddColumn(Resources.FsdReportEntryNumberCaption,
                                      "UnboundDeclarationFsdDeclarationReportGridEntryNumberColumn", 150)
                .DefaultPosition(200)
                .UnboundConverter(new FsdDeclarationReportRowDataConverter())
                .ReadOnly()
                .CreateColumn();

            // Follows the same pattern with a separate FsdAcceptanceDateTimeDataConverter. The two
            // literal names differ, so each unbound column has its own field.
            GridViewAdapter.AddColumn(Resources.FsdReportEntryAcceptanceTimeCaption,
                                      "FsdDeclarationReportGridUnboundAcceptanceDateColumnName", 100)
                .DefaultPosition(300)
                .UnboundConverter(new FsdAcceptanceDateTimeDataConverter())
                .ReadOnly()
                .CreateColumn();

            // The UCR column is the widest bound column at 180. It is followed by the UCR part
            // number at 500.
            GridViewAdapter.AddColumn(Resources.FsdReportDeclarationUcrCaption,
                                      Utilities.GetMemberName<IFsdDeclarationReportRow>(x => x.DeclarationUcr), 180)
                .DefaultPosition(400)
                .ReadOnly()
                .CreateColumn();

            GridViewAdapter.AddColumn(Resources.FsdReportPartNoCaption,
                                      Utilities.GetMemberName<IFsdDeclarationReportRow>(x => x.DeclarationUcrPart), 100)
                .DefaultPosition(500)
                .ReadOnly()
                .CreateColumn();

            // The tax point column here binds to TaxPointTime. The calculation grid binds its tax
            // point column to TaxPoint instead.
            GridViewAdapter.AddColumn(Resources.FsdReportTaxPointCaption,
                                      Utilities.GetMemberName<IFsdDeclarationReportRow>(x => x.TaxPointTime), 100)
                .DefaultPosition(600)
                .ReadOnly()
                .CreateColumn();

            GridViewAdapter.AddColumn(Resources.FsdReportJobReferenceCaption,
                                      Utilities.GetMemberName<IFsdDeclarationReportRow>(x => x.JobReference), 130)
                .DefaultPosition(700)
                .ReadOnly()
                .CreateColumn();

            // Consignee name and EORI take the last two positions, 800 and 900, each 130 wide.
            GridViewAdapter.AddColumn(Resources.FsdReportConsigneeNameCaption,
                                      Utilities.GetMemberName<IFsdDeclarationReportRow>(x => x.ConsigneeName), 130)
                .DefaultPosition(800)
                .ReadOnly()
                .CreateColumn();

            GridViewAdapter.AddColumn(Resources.FsdReportConsigneeEoriCaption,
                                      Utilities.GetMemberName<IFsdDeclarationReportRow>(x => x.ConsigneeEori), 130)
                .DefaultPosition(900)
                .ReadOnly()
                .CreateColumn();
        }

        /// <summary>
        /// Configures the grid settings.
        /// </summary>
        protected override void ConfigureGridSettings()
        {
            // Unlike FsdCalculationGridBuilder, column customisation is also disabled here, so
            // users cannot rearrange this report.
            base.GridViewAdapter.AllowColumnCustomisation = false;
            base.GridViewAdapter.AllowColumnFiltering = false;
            base.GridViewAdapter.AllowCustomisationSaving = false;
            base.GridViewAdapter.AllowExport = false;
            base.GridViewAdapter.AllowFilterEditing = false;
            base.GridViewAdapter.AllowFocusedCellSelection = false;
            base.GridViewAdapter.AllowGroupBy = false;
            base.GridViewAdapter.AllowMultipleRowSelect = false;
            base.GridViewAdapter.AllowNewRowOnDownArrow = false;
            base.GridViewAdapter.AllowBestFitOptions = false;
            base.GridViewAdapter.ReadOnly = true;
            // Besides AllowExport = false, the export menu is disabled through its own flag.
            base.GridViewAdapter.DisableExportMenu = true;
        }
    }
}
