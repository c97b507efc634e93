/*
 * Builds a single-select, read-only grid that lists declaration templates by Type, Name and
 * Description, reusing the caption resources of the declaration-template find grid.
 * ConfigureColumns declares the columns and ConfigureGridSettings sets the grid-wide switches,
 * both as overrides of SequoiaEntityGridBuilderBase.
 */
namespace CYRETIX.Sequoia.Client.Ctc.GridBuilders
{
    using CYRETIX.Sequoia.Client.Ctc.Properties;
    using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;

    public class CreateCtcDeclarationFromTemplateGridBuilder : SequoiaEntityGridBuilderBase
    {
        protected override void ConfigureColumns()
        {
            // Compared with FindCtcDeclarationTemplateGridBuilder, the widths here are 70, 150 and
            // 250 instead of 90, 200 and 400, and the CreatedOn and CreatedBy columns are left
            // out.
            this.GridViewAdapter.AddColumn(Resources.CtcDeclarationTemplateFindGridBuilderTypeColumnCaption, "Type", 70)
                .DefaultPosition(100)
                .DefaultVisible(true)
                .CreateColumn();

            this.GridViewAdapter.AddColumn(Resources.CtcDeclarationTemplateFindGridBuilderNameColumnCaption, "Name", 150)
                .DefaultPosition(200)
                .DefaultVisible(true)
                .CreateColumn();

            this.GridViewAdapter.AddColumn(Resources.CtcDeclarationTemplateFindGridBuilderDescriptionColumnCaption, "Description", 250)
                .DefaultPosition(300)
                .DefaultVisible(true)
                .CreateColumn();

        }
        
        protected override void ConfigureGridSettings()
        {
            // Only one row can be selected at a time and ReadOnly is true; users may filter, sort
            // and customise columns, but may not group or save customisations.
            this.GridViewAdapter.AllowMultipleRowSelect = false;
            this.GridViewAdapter.ShowBorder = true;
            this.GridViewAdapter.ShowRecordIndicator = false;
            this.GridViewAdapter.ReadOnly = true;
            this.GridViewAdapter.AllowColumnFiltering = true;
            this.GridViewAdapter.AllowBestFitOptions = false;
            this.GridViewAdapter.AllowColumnCustomisation = true;
            this.GridViewAdapter.AllowSort = true;
            this.GridViewAdapter.AllowCustomisationSaving = false;
            this.GridViewAdapter.AllowGroupBy = false;
        }
   }
}
