/*
 * Defines a read-only grid of templates with four columns from the Template property descriptors:
 * type, name, description and created-by user name. Every column is read-only and visible by
 * default. The grid settings are the same as the AI statement list: single-row selection, no
 * border, read-only, and no best-fit or grouping.
 */
namespace CYRETIX.Sequoia.Client.Customs.UK.GuidBuilders
{
    using CYRETIX.Sequoia.BusinessObjectModel;
    using CYRETIX.Sequoia.Client.Customs.UK.Properties;
    using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;

    /// <summary>
    /// A class to build a list of account specific templates
    /// </summary>
    public class AccountSpecificTemplateListGridBuilder : GridBuilderBase
    {
        /// <summary>
        /// Configures the columns.
        /// </summary>
        protected override void ConfigureColumns()
        {
            var at = EntityPropertyDescriptors.Template;

            // Positions step by 100, from 0 to 300, so on first display the order is type, name,
            // description, created by. The type column is narrower (80) than name and description
            // (200 each).
            this.GridViewAdapter.AddColumn(Resources.TemplateListTypeColumnCaption, at.TemplateTypeDescription.Name, 80)
                .DefaultPosition(0)
                .ReadOnly()
                .DefaultVisible()
                .CreateColumn();

            this.GridViewAdapter.AddColumn(Resources.TemplateListTemplateNameColumnCaption, at.Name_.Name, 200)
                .DefaultPosition(100)
                .ReadOnly()
                .DefaultVisible()
                .CreateColumn();

            this.GridViewAdapter.AddColumn(Resources.TemplateListDescriptionColumnCaption, at.Description_.Name, 200)
                .DefaultPosition(200)
                .ReadOnly()
                .DefaultVisible()
                .CreateColumn();

            this.GridViewAdapter.AddColumn(Resources.TemplateListCreatedByColumnCaption, at.CreatedByUsername.Name, 100)
                .DefaultPosition(300)
                .ReadOnly()
                .DefaultVisible()
                .CreateColumn();
        }

        /// <summary>
        /// Configures the grid settings.
        /// </summary>
        protected override void ConfigureGridSettings()
        {
            // Each column is marked read-only, and so is the grid itself below, so no cell in this
            // list is configured for editing.
            this.GridViewAdapter.AllowMultipleRowSelect = false;
            this.GridViewAdapter.ShowBorder = false;
            this.GridViewAdapter.ReadOnly = true;
            this.GridViewAdapter.AllowBestFitOptions = false;
            this.GridViewAdapter.AllowGroupBy = false;
        }        
    }
}
