/*
 * Builds the grid for finding declaration templates, listing type, name, description, creation
 * date and creator. The grid is read-only and single-select, with filtering, sorting and column
 * customisation. ConfigureColumns and ConfigureGridSettings override SequoiaEntityGridBuilderBase.
 */
namespace CYRETIX.Sequoia.Client.Ctc.GridBuilders
{
    using CYRETIX.Sequoia.Client.Ctc.Properties;
    using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;

    public class FindCtcDeclarationTemplateGridBuilder : SequoiaEntityGridBuilderBase
    {
        protected override void ConfigureColumns()
        {
            // Type, Name and Description use the same caption resources as
            // CreateCtcDeclarationFromTemplateGridBuilder, but with widths 90, 200 and 400 in
            // place of 70, 150 and 250.
            this.GridViewAdapter.AddColumn(Resources.CtcDeclarationTemplateFindGridBuilderTypeColumnCaption, "Type", 90)
                .DefaultPosition(100)
                .DefaultVisible(true)
                .CreateColumn();

            this.GridViewAdapter.AddColumn(Resources.CtcDeclarationTemplateFindGridBuilderNameColumnCaption, "Name", 200)
                .DefaultPosition(200)
                .DefaultVisible(true)
                .CreateColumn();

            this.GridViewAdapter.AddColumn(Resources.CtcDeclarationTemplateFindGridBuilderDescriptionColumnCaption, "Description", 400)
                .DefaultPosition(300)
                .DefaultVisible(true)
                .CreateColumn();

            // CreatedOn and CreatedBy, at positions 400 and 500, are the two columns this grid
            // adds over the create-from-template grid.
            this.GridViewAdapter.AddColumn(Resources.CtcDeclarationTemplateFindGridBuilderCreatedOnColumnCaption, "CreatedOn", 100)
                .DefaultPosition(400)
                .DefaultVisible(true)
                .CreateColumn();

            this.GridViewAdapter.AddColumn(Resources.CtcDeclarationTemplateFindGridBuilderCreatedByColumnCaption, "CreatedBy", 120)
                .DefaultPosition(500)
                .DefaultVisible(true)
                .CreateColumn();
        }

        protected override void ConfigureGridSettings()
        {
            // AllowBestFitOptions and AllowGroupBy are false here, while AllowColumnCustomisation
            // is true; FindCtcArrivalTemplateGridBuilder uses the same settings.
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
