/*
 * Builds a read-only house-consignment grid with nine columns: sequence, consignor, consignee,
 * trader reference, export DUCR, packages, gross mass, item count and potential guarantee. Columns
 * bind through property constants from three domain classes, and one column is filled by a
 * converter. Three numeric columns carry Sum summaries. Unlike the editable grids, it shows a
 * border and allows filtering, sorting and column customisation, though customisations are not
 * saved.
 */
using CYRETIX.Sequoia.Client.Ctc.DataConverters;
using CYRETIX.Sequoia.Client.Ctc.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using CYRETIX.Sequoia.Common.Domain;
using CYRETIX.Sequoia.Common.Domain.CtcDomain;
using Resources = CYRETIX.Sequoia.Client.Ctc.Properties.Resources;

namespace CYRETIX.Sequoia.Client.Ctc.GridBuilders
{
    public class CtcDeclarationHouseConsignmentsGridBuilder : SequoiaEntityGridBuilderBase
    {
        #region [ SequoiaEntityGridBuilderBase Overrides ]
       
        protected override void ConfigureColumns()
        {
            // No column here sets a mask, because values are only displayed once ReadOnly is set
            // to true below.
            GridViewAdapter.AddColumn(
                Resources.CtcDeclarationHouseConsignmentsGridBuilderSequenceNumberColumnCaption,
                CtcDeclarationHouseConsignmentProperties.SequenceNumber, 23)
                .DefaultPosition(100)
                .DefaultVisible(true)
                .CreateColumn();

            GridViewAdapter.AddColumn(
                Resources.CtcDeclarationHouseConsignmentsGridBuilderConsignorColumnCaption,
                CtcDeclarationHouseConsignmentProperties.ConsignorDisplayValue, 120)
                .DefaultPosition(200)
                .DefaultVisible(true)
                .CreateColumn();

            GridViewAdapter.AddColumn(
                Resources.CtcDeclarationHouseConsignmentsGridBuilderConsigneeColumnCaption,
                CtcDeclarationHouseConsignmentProperties.ConsigneeDisplayValue, 120)
                .DefaultPosition(300)
                .DefaultVisible(true)
                .CreateColumn();

            // Trader reference and item count take their names from CtcDeclarationHouseProperties,
            // not from the consignment property class used by the first three columns.
            GridViewAdapter.AddColumn(
                Resources.CtcDeclarationHouseConsignmentsGridBuilderTraderReferenceColumnCaption,
                CtcDeclarationHouseProperties.TraderReference, 90)
                .DefaultPosition(400)
                .DefaultVisible(true)
                .CreateColumn();

            // This column names the SupportingDocuments property and attaches
            // CtcHouseSupportingDocumentDucrConverter through UnboundConverter. Its position of
            // 450 falls between the 400 and 480 used by its neighbours.
            GridViewAdapter.AddColumn(
                Resources.CtcDeclarationHouseItemConsignmentsGridBuilderExportDucrColumnCaption,
                CtcDeclarationProperties.SupportingDocuments, 120)
                .UnboundConverter(new CtcHouseSupportingDocumentDucrConverter())
                .DefaultPosition(450)
                .DefaultVisible(true)
                .CreateColumn();

            // The format "0.######" drops trailing zeros and shows up to six decimals, so 12.500
            // appears as 12.5 and 3 as 3.
            GridViewAdapter.AddColumn(Resources.CtcDeclarationHouseConsignmentsGridBuilderPackagesColumnCaption,
                                      CtcDeclarationHouseConsignmentProperties.PackagesCount, 50)
                .DefaultPosition(480)
                .DefaultVisible(true)
                .NumericDisplayFormat("0.######")
                .Summary(DevExpress.Data.SummaryItemType.Sum)
                .CreateColumn();

            // Cells use the same trimmed format, but the sum uses {0:N3}, so cells of 1.25 and 2.5
            // total as 3.750.
            GridViewAdapter.AddColumn(Resources.CtcDeclarationHouseConsignmentsGridBuilderGrossMassColumnCaption,
                                      CtcDeclarationHouseConsignmentProperties.GrossMass, 60)
                .DefaultPosition(500)
                .DefaultVisible(true)
                .NumericDisplayFormat("0.######")
                .Summary(DevExpress.Data.SummaryItemType.Sum, "{0:N3}")
                .CreateColumn();

            GridViewAdapter.AddColumn(
                Resources.CtcDeclarationHouseConsignmentsGridBuilderNumberOfItemsColumnCaption,
                CtcDeclarationHouseProperties.HouseItemsCount, 52)
                .DefaultPosition(600)
                .DefaultVisible(true)
                .CreateColumn();

            // Potential guarantee sets no cell format; its sum uses {0:N2}, so 1000 and 250.5
            // total as 1,250.50 under comma grouping.
            GridViewAdapter.AddColumn(
              Resources.CtcDeclarationHouseConsignmentsGridBuilderPotentialGuaranteeColumnCaption,
              CtcDeclarationHouseProperties.PotentialGuaranteeAmount, 70)
              .DefaultPosition(700)
              .DefaultVisible(true)
              .Summary(DevExpress.Data.SummaryItemType.Sum, "{0:N2}")
              .CreateColumn();
        }

        protected override void ConfigureGridSettings()
        {
            GridViewAdapter.AllowMultipleRowSelect = false;
            GridViewAdapter.ShowBorder = true;
            GridViewAdapter.ShowRecordIndicator = false;
            GridViewAdapter.ReadOnly = true;
            GridViewAdapter.AllowColumnFiltering = true;
            GridViewAdapter.AllowBestFitOptions = true;
            GridViewAdapter.AllowColumnCustomisation = true;
            GridViewAdapter.AllowSort = true;
            GridViewAdapter.AllowCustomisationSaving = false;
            GridViewAdapter.AllowGroupBy = false;
        }

        #endregion
    }
}
