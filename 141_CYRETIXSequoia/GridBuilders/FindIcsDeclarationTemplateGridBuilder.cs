/*
 * Configures the find list for declaration templates by overriding the base builder's two hooks.
 * ConfigureColumns adds name, description, creator and creation-date columns.
 * ConfigureGridSettings makes the grid read-only, with single-row selection, sorting and
 * filtering.
 */
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using CYRETIX.Sequoia.Client.Ics.Properties;

namespace CYRETIX.Sequoia.Client.Ics.GridBuilders
{
    /// <summary>
    ///  class to construct the find list for the
    ///  Find Declaration Template.
    /// </summary>
    public class FindIcsDeclarationTemplateGridBuilder : SequoiaEntityGridBuilderBase
    {
        protected override void ConfigureColumns()
        {
            // DefaultPosition values run 200, 300, 400, 500, giving the left-to-right order name,
            // description, created by, created on. The literal field names must match the bound
            // object's property names, since nothing checks them at compile time.
            GridViewAdapter.AddColumn(Resources.IcsDeclarationTemplateFindGridBuilderNameColumnCaption, "Name", 200)
                .DefaultPosition(200).DefaultVisible(true).CreateColumn();

            GridViewAdapter.AddColumn(Resources.IcsDeclarationTemplateFindGridBuilderDescriptionColumnCaption, "Description", 400)
                .DefaultPosition(300).DefaultVisible(true).CreateColumn();

            GridViewAdapter.AddColumn(Resources.IcsDeclarationTemplateFindGridBuilderCreatedByColumnCaption, "CreatedBy", 120)
                .DefaultPosition(400).DefaultVisible(true).CreateColumn();

            GridViewAdapter.AddColumn(Resources.IcsDeclarationTemplateFindGridBuilderCreatedOnColumnCaption, "CreatedOn", 100)
                .DefaultPosition(500).DefaultVisible(true).CreateColumn();

        }

        protected override void ConfigureGridSettings()
        {
            GridViewAdapter.AllowMultipleRowSelect = false;
            GridViewAdapter.ShowBorder = true;
            GridViewAdapter.ShowRecordIndicator = false;
            GridViewAdapter.ReadOnly = true;
            GridViewAdapter.AllowColumnFiltering = true;
            GridViewAdapter.AllowBestFitOptions = false;
            // Column customisation is turned on here, but AllowCustomisationSaving is turned off
            // two lines below. Review both flags together when changing how users adjust this
            // grid.
            GridViewAdapter.AllowColumnCustomisation = true;
            GridViewAdapter.AllowSort = true;
            GridViewAdapter.AllowCustomisationSaving = false;
            GridViewAdapter.AllowGroupBy = false;
        }
    }
}
