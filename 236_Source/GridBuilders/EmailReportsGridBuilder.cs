/*
 * Configures a read-only, single-selection grid with two default-visible columns bound to the
 * EmailTo and Reports fields of its rows. ConfigureColumns adds the columns at positions 100 and
 * 200, which fixes their initial order. ConfigureGridSettings sets the behaviour flags.
 */
namespace CYRETIX.Sequoia.Client.Crm.GridBuilders
{
    using CYRETIX.Sequoia.Client.Crm.Properties;
    using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;

    public class EmailReportsGridBuilder : SequoiaEntityGridBuilderBase
    {
        protected override void ConfigureColumns()
        {
            // The field name is a string literal, so it must match the bound row property name
            // exactly.
            GridViewAdapter.AddColumn(Resources.ErrorMessageGridBuilderEmailToColumnCaption, "EmailTo", 250)
               .DefaultPosition(100)
               .DefaultVisible()
               .CreateColumn();

            GridViewAdapter.AddColumn(Resources.ErrorMessageGridBuilderReportsColumnCaption, "Reports", 400)
               .DefaultPosition(200)
               .DefaultVisible()
               .CreateColumn();
        }

        protected override void ConfigureGridSettings()
        {
            GridViewAdapter.AllowMultipleRowSelect = false;
            GridViewAdapter.ShowBorder = true;
            GridViewAdapter.ShowRecordIndicator = false;
            GridViewAdapter.ReadOnly = true;
            GridViewAdapter.AllowColumnFiltering = false;
            GridViewAdapter.AllowBestFitOptions = false;
            // Users may customise columns and have that saved, even though sorting, filtering and
            // grouping are turned off.
            GridViewAdapter.AllowColumnCustomisation = true;

            GridViewAdapter.AllowSort = false;
            GridViewAdapter.AllowCustomisationSaving = true;
            GridViewAdapter.AllowGroupBy = false;
        }
    }
}
