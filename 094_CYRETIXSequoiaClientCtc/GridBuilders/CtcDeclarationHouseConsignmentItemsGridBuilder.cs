/*
 * Sets up a read-only grid of house consignment items showing item number, commodity code,
 * description, supporting-document reference, packages, gross and net mass, value and potential
 * guarantee. Five columns carry DevExpress Sum summaries. Two columns get their cell values
 * through converters from the DataConverters namespace. The positions 325, 350 and 550 slot
 * columns between the 100-step ones, so the grid order differs from a plain step sequence.
 */
using CYRETIX.Sequoia.Client.Ctc.DataConverters;
using CYRETIX.Sequoia.Client.Ctc.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using CYRETIX.Sequoia.Common;

namespace CYRETIX.Sequoia.Client.Ctc.GridBuilders
{
  public class CtcDeclarationHouseConsignmentItemsGridBuilder
    : SequoiaEntityGridBuilderBase
  {
    protected override void ConfigureColumns()
    {
      // None of these columns sets a mask, since the grid is read-only and nothing is entered
      // here.
      GridViewAdapter.AddColumn(Resources.CtcDeclarationHouseItemConsignmentsGridBuilderItemNumberColumnCaption, "ItemNumber", 23)
        .DefaultPosition(100)
        .DefaultVisible(true)
        .CreateColumn();

      GridViewAdapter.AddColumn(Resources.CtcDeclarationHouseItemConsignmentsGridBuilderCommodityCodeColumnCaption, "CommodityCode", 75)
        .DefaultPosition(200)
        .DefaultVisible(true)
        .CreateColumn();

      GridViewAdapter.AddColumn(Resources.CtcDeclarationHouseItemConsignmentsGridBuilderGoodsDescriptionColumnCaption, "GoodsDescription", 180)
        .DefaultPosition(300)
        .DefaultVisible(true)
        .CreateColumn();

      // Bound to SupportingDocuments, but the cell shows whatever
      // CtcHouseItemSupportingDocumentDucrConverter produces. The caption is the export DUCR
      // caption rather than a supporting-documents one.
      GridViewAdapter.AddColumn(Resources.CtcDeclarationHouseItemConsignmentsGridBuilderExportDucrColumnCaption, "SupportingDocuments", 140)
        .UnboundConverter(new CtcHouseItemSupportingDocumentDucrConverter())
        .DefaultPosition(325)
        .DefaultVisible(true)
        .CreateColumn();

      // Packages pass through CtcPackagesConverter. The footer sums the column with N0, i.e. no
      // decimals and group separators, e.g. a total of 1234 shows as "1,234" in an English
      // culture.
      GridViewAdapter.AddColumn(Resources.CtcDeclarationHouseItemConsignmentsGridBuilderPackagesColumnCaption, "NumberOfPackages", 60)
        .UnboundConverter(new CtcPackagesConverter())
        .DefaultPosition(350)
        .DefaultVisible(true)
        .Summary(DevExpress.Data.SummaryItemType.Sum, "{0:N0}")
        .CreateColumn();

      // Cells show up to six decimals with trailing zeros dropped, while the footer sum uses three
      // fixed decimals. For example, cells of 12.5 and 0.25 show as "12.5" and "0.25", and their
      // sum shows as "12.750".
      GridViewAdapter.AddColumn(Resources.CtcDeclarationHouseItemConsignmentsGridBuilderGrossMassColumnCaption, "GrossMass", 60)
        .DefaultPosition(400)
        .DefaultVisible(true)
        .NumericDisplayFormat("0.######")
        .Summary(DevExpress.Data.SummaryItemType.Sum, "{0:N3}")
        .CreateColumn();
      
      // Same formatting pair as GrossMass: "0.######" in cells and N3 in the footer sum.
      GridViewAdapter.AddColumn(Resources.CtcDeclarationHouseItemConsignmentsGridBuilderNetMassColumnCaption, "NetMass", 60)
        .DefaultPosition(500)
        .DefaultVisible(true)
        .NumericDisplayFormat("0.######")
        .Summary(DevExpress.Data.SummaryItemType.Sum, "{0:N3}")
        .CreateColumn();

      // ValueInGbp and PotentialGuaranteeAmount have no cell format set, but their footer sums use
      // N2, e.g. 10.5 + 3 shows "13.50".
      GridViewAdapter.AddColumn(Resources.CtcDeclarationHouseItemConsignmentsGridBuilderColumnCaption, "ValueInGbp", 60)
        .DefaultPosition(550)
        .DefaultVisible(true)
        .Summary(DevExpress.Data.SummaryItemType.Sum, "{0:N2}")
        .CreateColumn();

      GridViewAdapter.AddColumn(Resources.CtcDeclarationHouseItemConsignmentsGridBuilderPotentialGuaranteeColumnCaption, "PotentialGuaranteeAmount", 60)
        .DefaultPosition(600)
        .DefaultVisible(true)
        .Summary(DevExpress.Data.SummaryItemType.Sum, "{0:N2}")
        .CreateColumn();
    }

    protected override void ConfigureGridSettings()
    {
      GridViewAdapter.AllowMultipleRowSelect = false;
      GridViewAdapter.ShowBorder = true;
      GridViewAdapter.ShowRecordIndicator = false;
      // The grid is read-only. Users may filter, sort and customise columns, but customisations
      // are not saved and grouping is off.
      GridViewAdapter.ReadOnly = true;
      GridViewAdapter.AllowColumnFiltering = true;
      GridViewAdapter.AllowBestFitOptions = true;
      GridViewAdapter.AllowColumnCustomisation = true;
      GridViewAdapter.AllowSort = true;
      GridViewAdapter.AllowCustomisationSaving = false;
      GridViewAdapter.AllowGroupBy = false;
    }
  }
}
