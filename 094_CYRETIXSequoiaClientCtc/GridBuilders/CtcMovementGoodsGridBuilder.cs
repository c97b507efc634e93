/*
 * Configures a read-only movement grid with eight columns: type, movement reference number,
 * declaration UCR, job, shipment and consolidation references, packages and gross weight. Columns
 * bind through CtcMovementProperties constants and carry no masks. The packages and gross-weight
 * cells are aligned to the far edge. The settings allow sorting, filtering and column
 * customisation, do not save customisations, and turn best-fit off.
 */
using CYRETIX.Sequoia.Client.Ctc.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder; 
using CYRETIX.Sequoia.Common.Domain.CtcDomain;
using Resources = CYRETIX.Sequoia.Client.Ctc.Properties.Resources;

namespace CYRETIX.Sequoia.Client.Ctc.GridBuilders
{
    public class CtcMovementGoodsGridBuilder : SequoiaEntityGridBuilderBase
    {
        #region [ SequoiaEntityGridBuilderBase Overrides ]

        protected override void ConfigureColumns()
        {
            // Positions here run 0, 10, 15, 20 and upward in steps of ten, with 15 placing the
            // declaration UCR between the movement reference at 10 and the job reference at 20.
            GridViewAdapter.AddColumn(Resources.CtcMovementGoodsGridBuilderTypeColumnNameCaption, CtcMovementProperties.Type, 120)
                .DefaultPosition(0)
                .DefaultVisible(true)
                .CreateColumn();

            GridViewAdapter.AddColumn(Resources.CtcMovementGoodsGridBuilderMovementreferenceNumberColumnNameCaption, CtcMovementProperties.MovementReferenceNumber, 170)
                .DefaultPosition(10)
                .DefaultVisible(true)
                .CreateColumn();

            GridViewAdapter.AddColumn(Resources.CtcMovementGoodsGridBuilderDeclarationUcr, CtcMovementProperties.DeclarationUcr, 170)
                .DefaultPosition(15)
                .DefaultVisible(true)
                .CreateColumn();

            GridViewAdapter.AddColumn(Resources.CtcMovementGoodsGridBuilderJobReferenceColumnNameCaption, CtcMovementProperties.JobReference, 115)
                .DefaultPosition(20)
                .DefaultVisible(true)
                .CreateColumn();

            GridViewAdapter.AddColumn(Resources.CtcMovementGoodsGridBuilderShipmentReferenceColumnNameCaption, CtcMovementProperties.ShipmentReference, 220)
                .DefaultPosition(30)
                .DefaultVisible(true)
                .CreateColumn();

            GridViewAdapter.AddColumn(Resources.CtcMovementGoodsGridBuilderConsolReferenceColumnNameCaption, CtcMovementProperties.ConsolidationReference, 100)
                .DefaultPosition(40)
                .DefaultVisible(true)
                .CreateColumn();

            // HorzAlignment.Far puts the cell text against the far edge, which is the right side
            // in a left-to-right layout, so package counts line up by their last digit.
            GridViewAdapter.AddColumn(Resources.CtcMovementGoodsGridBuilderPkgsColumnNameCaption, CtcMovementProperties.Packages, 60)
                .DefaultPosition(50)
                .DefaultVisible(true)
                .SetHorizontalAlignment(DevExpress.Utils.HorzAlignment.Far)
                .CreateColumn();

            GridViewAdapter.AddColumn(Resources.CtcMovementGoodsGridBuilderGrossWeightColumnNameCaption, CtcMovementProperties.GrossWeight, 85)
                .DefaultPosition(60)
                .DefaultVisible(true)
                .SetHorizontalAlignment(DevExpress.Utils.HorzAlignment.Far)
                .CreateColumn();
        }

        protected override void ConfigureGridSettings()
        {
            GridViewAdapter.AllowMultipleRowSelect = false;
            // Border and filtering are on, as in the house-consignment grid, but best-fit is off
            // and no column carries a summary.
            GridViewAdapter.ShowBorder = true;
            GridViewAdapter.ShowRecordIndicator = false;
            GridViewAdapter.ReadOnly = true;
            GridViewAdapter.AllowColumnFiltering = true;
            GridViewAdapter.AllowBestFitOptions = false;
            GridViewAdapter.AllowColumnCustomisation = true;
            GridViewAdapter.AllowSort = true;
            GridViewAdapter.AllowCustomisationSaving = false;
            GridViewAdapter.AllowGroupBy = false;
        }

        #endregion
    }
}
