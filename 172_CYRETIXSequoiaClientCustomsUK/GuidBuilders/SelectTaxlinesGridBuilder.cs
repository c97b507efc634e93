/*
 * Builds a small grid in which tax lines are ticked for selection, with field names taken from
 * members of SelectTaxlinesViewObject. Only IsSelected is configured as editable. Tax type and tax
 * rate are read-only, and all three columns are visible by default. The settings switch off
 * multi-row select, border, record indicator, column filtering, sorting, grouping, best-fit, and
 * column customisation and its saving.
 */
namespace CYRETIX.Sequoia.Client.Customs.UK.GuidBuilders
{
    using CYRETIX.Sequoia.Client.Customs.UK.Properties;
    using CYRETIX.Sequoia.Client.Customs.UK.SelectTaxlines;
    using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
    using CYRETIX.Common;

    /// <summary>
    /// A class to build the select taxlines grid
    /// </summary>
    public class SelectTaxlinesGridBuilder : SequoiaEntityGridBuilderBase
    {
        /// <summary>
        /// Builds the columns of the grid.
        /// </summary>
        protected override void ConfigureColumns()
        {
            // The check column is configured with ReadOnly(false). The grid-level ReadOnly flag is
            // never set in this builder, so the grid itself keeps the adapter default.
            GridViewAdapter.AddColumn(Resources.SelectTaxlinesGridBuilderSelectCaption,
                                      Utilities.GetMemberName<SelectTaxlinesViewObject>(x => x.IsSelected), 60)
                .DefaultPosition(100)
                .DefaultVisible()
                .ReadOnly(false)
                .CreateColumn();

            // Tax type passes true explicitly, while tax rate below uses the parameterless
            // ReadOnly(). Both columns stay narrow at 80.
            GridViewAdapter.AddColumn(Resources.SelectTaxlinesGridBuilderTaxTypeCaption,
                                      Utilities.GetMemberName<SelectTaxlinesViewObject>(x => x.TaxType), 80)
                .DefaultPosition(200)
                .DefaultVisible()
                .ReadOnly(true)
                .CreateColumn();

            GridViewAdapter.AddColumn(Resources.SelectTaxlinesGridBuilderTaxRateCaption,
                                      Utilities.GetMemberName<SelectTaxlinesViewObject>(x => x.TaxRate), 80)
                .DefaultPosition(300)
                .DefaultVisible()
                .ReadOnly()
                .CreateColumn();
        }

        /// <summary>
        /// Configures the grid settings.
        /// </summary>
        protected override void ConfigureGridSettings()
        {
            // AllowMultipleRowSelect controls row selection in the grid. That is separate from the
            // IsSelected value held in the check column.
            GridViewAdapter.AllowMultipleRowSelect = false;
            GridViewAdapter.ShowBorder = false;
            GridViewAdapter.ShowRecordIndicator = false;
            GridViewAdapter.AllowColumnFiltering = false;
            GridViewAdapter.AllowBestFitOptions = false;
            GridViewAdapter.AllowColumnCustomisation = false;
            GridViewAdapter.AllowSort = false;
            GridViewAdapter.AllowCustomisationSaving = false;
            GridViewAdapter.AllowGroupBy = false;
        }
    }
}
