/*
 * Builds the grid for finding arrival templates, showing type, name, description, creation date
 * and creator, read-only and with single-row selection. It follows the layout of
 * FindCtcDeclarationTemplateGridBuilder but takes its captions from the arrival-template
 * resources.
 */
namespace CYRETIX.Sequoia.Client.Ctc.GridBuilders
{
    using CYRETIX.Sequoia.Client.Ctc.Properties;
    using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;

    public class FindCtcArrivalTemplateGridBuilder : SequoiaEntityGridBuilderBase
    {
        protected override void ConfigureColumns()
        {
            // The Type caption is bound to IsSimplifiedDisplayValue rather than to a Type field,
            // so the text shown comes from that property of the row object.
            GridViewAdapter.AddColumn(Resources.CtcArrivalTemplateFindGridBuilderTypeColumnCaption, "IsSimplifiedDisplayValue", 90)
                .DefaultPosition(100)
                .DefaultVisible(true)
                .CreateColumn();

            // The widths 90, 200, 400, 100 and 120 and the positions 100 to 500 match the
            // declaration-template find grid exactly.
            GridViewAdapter.AddColumn(Resources.CtcArrivalTemplateFindGridBuilderNameColumnCaption, "Name", 200)
                .DefaultPosition(200)
                .DefaultVisible(true)
                .CreateColumn();

            GridViewAdapter.AddColumn(Resources.CtcArrivalTemplateFindGridBuilderDescriptionColumnCaption, "Description", 400)
                .DefaultPosition(300)
                .DefaultVisible(true)
                .CreateColumn();

            GridViewAdapter.AddColumn(Resources.CtcArrivalTemplateFindGridBuilderCreatedOnColumnCaption, "CreatedOn", 100)
                .DefaultPosition(400)
                .DefaultVisible(true)
                .CreateColumn();

            GridViewAdapter.AddColumn(Resources.CtcArrivalTemplateFindGridBuilderCreatedByColumnCaption, "CreatedBy", 120)
                .DefaultPosition(500)
                .DefaultVisible(true)
                .CreateColumn();
        }

        protected override void ConfigureGridSettings()
        {
            // Single-row selection with ReadOnly true. Filtering, sorting and column customisation
            // are allowed, while best fit, grouping and saving customisations are off.
            GridViewAdapter.AllowMultipleRowSelect = false;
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
    }
}
