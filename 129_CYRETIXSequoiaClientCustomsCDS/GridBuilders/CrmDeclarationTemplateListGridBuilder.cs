/*
 * Sets up a read-only grid of declaration templates with four columns: type, name, description and
 * creator. Every column is read-only and visible by default. ConfigureColumns and
 * ConfigureGridSettings override hooks of SequoiaEntityGridBuilderBase and work through its
 * GridViewAdapter.
 */
using CYRETIX.Sequoia.Client.Customs.CDS.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;

namespace CYRETIX.Sequoia.Client.Customs.CDS.GridBuilders
{
    public class CrmDeclarationTemplateListGridBuilder : SequoiaEntityGridBuilderBase
    {
        protected override void ConfigureColumns()
        {
            // The type column binds to the field "Type", whereas the grid for creating a
            // declaration from a template binds "TemplateType". The string must match the property
            // the rows expose, which the compiler does not check.
            GridViewAdapter.AddColumn(Resources.TemplateListTypeColumnCaption, "Type", 80)
                           .DefaultPosition(0)
                           .ReadOnly(true)
                           .DefaultVisible(true)
                           .CreateColumn();

            GridViewAdapter.AddColumn(Resources.TemplateListTemplateNameColumnCaption, "TemplateName", 200)
                           .DefaultPosition(100)
                           .ReadOnly(true)
                           .DefaultVisible(true)
                           .CreateColumn();

            GridViewAdapter.AddColumn(Resources.TemplateListDescriptionColumnCaption, "TemplateDescription", 200)
               .DefaultPosition(200)
               .ReadOnly(true)
               .DefaultVisible(true)
               .CreateColumn();

            GridViewAdapter.AddColumn(Resources.TemplateListCreatedByColumnCaption, "CreatedBy", 100)
                           .DefaultPosition(300)
                           .ReadOnly(true)
                           .DefaultVisible(true)
                           .CreateColumn();
        }

        protected override void ConfigureGridSettings()
        {
            // These settings match those of the template grid used for creating a declaration: one
            // row at a time, sorting and column filtering on, grouping and best-fit options off.
            GridViewAdapter.AllowMultipleRowSelect = false;
            GridViewAdapter.ShowBorder = false;
            GridViewAdapter.ShowRecordIndicator = false;
            GridViewAdapter.ReadOnly = true;
            GridViewAdapter.AllowColumnFiltering = true;
            GridViewAdapter.AllowBestFitOptions = false;
            GridViewAdapter.AllowSort = true;
            GridViewAdapter.AllowGroupBy = false;
        }
    }
}
