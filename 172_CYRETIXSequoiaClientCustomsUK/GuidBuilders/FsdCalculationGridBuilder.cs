/*
 * Lays out a grid of FSD calculation rows, naming each column's field from a member of
 * IFsdCalculationGridViewObject. The first column shows the row's CheckedStatus and is the only
 * one configured as editable; its filtering and sorting are off and dynamic editor refresh is on.
 * The other nine columns set only caption, field, width and position. ConfigureGridSettings makes
 * the grid read-only and single-select and disables filtering, grouping, export, customisation
 * saving and new rows, but it still allows column customisation.
 */
namespace CYRETIX.Sequoia.Client.Customs.UK.GuidBuilders
{
    using CYRETIX.Sequoia.Client.Customs.UK.FsdCalculation;
    using CYRETIX.Sequoia.Client.Customs.UK.Properties;
    using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
    using CYRETIX.Common;

    /// <summary>
    /// A class to build the FSD calculation grid
    /// </summary>
    public class FsdCalculationGridBuilder : SequoiaEntityGridBuilderBase
    {
        /// <summary>
        /// Builds the columns of the grid.
        /// </summary>
        protected override void ConfigureColumns()
        {
            // The field name is given through a lambda on the interface rather than a literal
            // string. Positions step by 100, except Status at 250, which sits between tax point
            // (200) and type (300).
            GridViewAdapter.AddColumn(Resources.FsdReportIncludeCaption,
                                      Utilities.GetMemberName<IFsdCalculationGridViewObject>(x => x.CheckedStatus), 50)
                .DefaultPosition(100)                
                .ReadOnly(false)
                .AllowFilter(false)
                .AllowSort(false)
                .SetDynamicRefreshForEditorControl(true)
                .CreateColumn();

            // This column and the ones after it call neither ReadOnly nor DefaultVisible. Their
            // editability and visibility are therefore left to the adapter defaults and the
            // grid-level settings.
            GridViewAdapter.AddColumn(Resources.FsdReportTaxPointCaption,
                                      Utilities.GetMemberName<IFsdCalculationGridViewObject>(x => x.TaxPoint), 100)
                .DefaultPosition(200)
                .CreateColumn();

            GridViewAdapter.AddColumn(Resources.FsdReportStatusCaption,
                                      Utilities.GetMemberName<IFsdCalculationGridViewObject>(x => x.Status), 100)
                .DefaultPosition(250)
                .CreateColumn();

            GridViewAdapter.AddColumn(Resources.FsdReportTypeCaption,
                                      Utilities.GetMemberName<IFsdCalculationGridViewObject>(x => x.DeclarationType), 90)
                .DefaultPosition(300)
                .CreateColumn();

            GridViewAdapter.AddColumn(Resources.FsdReportDeclarationUcrCaption,
                                      Utilities.GetMemberName<IFsdCalculationGridViewObject>(x => x.DeclarationUcr), 130)
                .DefaultPosition(400)
                .CreateColumn();

            GridViewAdapter.AddColumn(Resources.FsdReportPartNoCaption,
                                      Utilities.GetMemberName<IFsdCalculationGridViewObject>(x => x.DeclarationUcrPart), 100)
                .DefaultPosition(500)
                .CreateColumn();

            GridViewAdapter.AddColumn(Resources.FsdReportCustomsStatusCaption,
                                      Utilities.GetMemberName<IFsdCalculationGridViewObject>(x => x.CustomsStatus), 150)
                .DefaultPosition(600)
                .CreateColumn();

            // Binds to EntryNumberDisplay, not to another entry-number member, so the column shows
            // whatever that property returns.
            GridViewAdapter.AddColumn(Resources.FsdReportEntryNumberCaption,
                                      Utilities.GetMemberName<IFsdCalculationGridViewObject>(x => x.EntryNumberDisplay), 100)
                .DefaultPosition(700)                
                .CreateColumn();

            GridViewAdapter.AddColumn(Resources.FsdReportEntryAcceptanceTimeCaption,
                                      Utilities.GetMemberName<IFsdCalculationGridViewObject>(x => x.AcceptanceTime), 100)
                .DefaultPosition(800)                
                .CreateColumn();

            GridViewAdapter.AddColumn(Resources.FsdReportJobReferenceCaption,
                                      Utilities.GetMemberName<IFsdCalculationGridViewObject>(x => x.JobReference), 130)
                .DefaultPosition(900)
                .CreateColumn();
        }

        /// <summary>
        /// Configures the grid settings.
        /// </summary>
        protected override void ConfigureGridSettings()
        {
            // Users can customise columns, but AllowCustomisationSaving is false below, so
            // customisation is enabled while saving it is disabled.
            base.GridViewAdapter.AllowColumnCustomisation = true;
            base.GridViewAdapter.AllowColumnFiltering = false;
            base.GridViewAdapter.AllowCustomisationSaving = false;
            base.GridViewAdapter.AllowExport = false;
            base.GridViewAdapter.AllowFilterEditing = false;
            base.GridViewAdapter.AllowFocusedCellSelection = false;
            base.GridViewAdapter.AllowGroupBy = false;
            base.GridViewAdapter.AllowMultipleRowSelect = false;
            base.GridViewAdapter.AllowNewRowOnDownArrow = false;
            base.GridViewAdapter.AllowBestFitOptions = false;            
            // The grid is set read-only even though the include column was configured with
            // ReadOnly(false). The adapter decides how the grid-level and column-level settings
            // combine.
            base.GridViewAdapter.ReadOnly = true;
        }
    }
}
