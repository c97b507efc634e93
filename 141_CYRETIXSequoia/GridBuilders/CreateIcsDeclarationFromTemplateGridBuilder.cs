/*
 * Defines the grid of templates shown when a declaration is created from a template. It has two
 * read-only columns bound to Name and Description, allows one selected row, and supports sorting
 * and column filters but not grouping.
 */
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using CYRETIX.Sequoia.Client.Ics.Properties;

namespace CYRETIX.Sequoia.Client.Ics.GridBuilders
{
    public class CreateIcsDeclarationFromTemplateGridBuilder : SequoiaEntityGridBuilderBase
    {
        protected override void ConfigureColumns()
        {
            // Field names are string literals, so they must match the bound object's property
            // names exactly. DefaultPosition 100 then 200 puts Name before Description.
            GridViewAdapter.AddColumn(Resources.TemplateListTemplateNameColumnCaption, "Name", 180)
                .DefaultPosition(100).ReadOnly(true).DefaultVisible(true).CreateColumn();

            GridViewAdapter.AddColumn(Resources.TemplateListTemplateDescriptionColumnCaption, "Description", 200)
                .DefaultPosition(200).ReadOnly(true).DefaultVisible(true).CreateColumn();
        }

        protected override void ConfigureGridSettings()
        {
            GridViewAdapter.AllowMultipleRowSelect = false;
            GridViewAdapter.ShowBorder = true;
            GridViewAdapter.ShowRecordIndicator = false;
            GridViewAdapter.ReadOnly = true;
            GridViewAdapter.AllowColumnFiltering = true;
            GridViewAdapter.AllowBestFitOptions = false;
            GridViewAdapter.AllowSort = true;
            GridViewAdapter.AllowGroupBy = false;
        }

    }
}
