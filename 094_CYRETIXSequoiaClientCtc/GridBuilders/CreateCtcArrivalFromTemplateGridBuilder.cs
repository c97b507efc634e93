/*
 * Sets up a read-only, single-selection grid of templates with Type, Name and Description columns,
 * 70, 150 and 250 wide. The columns set no ReadOnly flag of their own and depend on the grid-level
 * ReadOnly setting. Users may customise columns, but the layout is not saved, and best fit and
 * grouping are off.
 */
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using CYRETIX.Sequoia.Client.Ctc.Properties;

namespace CYRETIX.Sequoia.Client.Ctc.GridBuilders
{
    public class CreateCtcArrivalFromTemplateGridBuilder : SequoiaEntityGridBuilderBase
    {
        protected override void ConfigureColumns()
        {
            // The caption resource keys carry the template find grid's name rather than this
            // builder's name.
            GridViewAdapter
                .AddColumn(Resources.CtcArrivalTemplateFindGridBuilderTypeColumnCaption, "Type", 70)
                .DefaultPosition(100)
                .DefaultVisible(true)
                .CreateColumn();

            GridViewAdapter
                .AddColumn(Resources.CtcArrivalTemplateFindGridBuilderNameColumnCaption, "Name", 150)
                .DefaultPosition(200)
                .DefaultVisible(true)
                .CreateColumn();

            GridViewAdapter
                .AddColumn(Resources.CtcArrivalTemplateFindGridBuilderDescriptionColumnCaption, "Description", 250)
                .DefaultPosition(300)
                .DefaultVisible(true)
                .CreateColumn();
        }

        protected override void ConfigureGridSettings()
        {
            // Only one template can be selected at a time.
            GridViewAdapter.AllowMultipleRowSelect = false;
            GridViewAdapter.ShowBorder = true;
            GridViewAdapter.ShowRecordIndicator = false;
            GridViewAdapter.ReadOnly = true;
            GridViewAdapter.AllowColumnFiltering = true;
            GridViewAdapter.AllowBestFitOptions = false;
            // Customisation is allowed, but AllowCustomisationSaving is false, so changes last
            // only while the grid is shown.
            GridViewAdapter.AllowColumnCustomisation = true;
            GridViewAdapter.AllowSort = true;
            GridViewAdapter.AllowCustomisationSaving = false;
            GridViewAdapter.AllowGroupBy = false;
        }
    }
}
