/*
 * Sets up a read-only grid of templates from which a declaration can be created. ConfigureColumns
 * defines six template columns, each marked read-only, two of them hidden by default.
 * ConfigureGridSettings allows sorting and column filtering but not grouping or selecting more
 * than one row. Both methods override hooks of SequoiaEntityGridBuilderBase and act only through
 * its GridViewAdapter.
 */
using CYRETIX.Sequoia.Client.Customs.CDS.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;

namespace CYRETIX.Sequoia.Client.Customs.CDS.GridBuilders
{
    public class CreateCdsDeclarationFromTemplateGridBuilder : SequoiaEntityGridBuilderBase
    {
        protected override void ConfigureColumns()
        {
            GridViewAdapter.AddColumn(Resources.TemplateListTypeColumnCaption, "TemplateType", 80)
                           .DefaultPosition(0)
                           .ReadOnly(true)
                           .DefaultVisible(true)
                           .CreateColumn();

            GridViewAdapter.AddColumn(Resources.TemplateListTemplateNameColumnCaption, "TemplateName", 300)
                           .DefaultPosition(100)
                           .ReadOnly(true)
                           .DefaultVisible(true)
                           .CreateColumn();

            // Position 150 falls between TemplateName at 100 and Description at 200, so the
            // account column sits between them, although the other positions step by 100.
            GridViewAdapter.AddColumn(Resources.TemplateListAccountColumnCaption, "AccountName", 150)
                           .DefaultPosition(150)
                           .ReadOnly(true)
                           .DefaultVisible(true)
                           .CreateColumn();

            GridViewAdapter.AddColumn(Resources.TemplateListTemplateDescriptionColumnCaption, "Description", 300)
               .DefaultPosition(200)
               .ReadOnly(true)
               .DefaultVisible(true)
               .CreateColumn();

            // CreatedBy and NumberOfItems are defined with DefaultVisible(false), so they are not
            // shown by default. Positions 300 and 400 keep them after Description.
            GridViewAdapter.AddColumn(Resources.TemplateListCreatedByColumnCaption, "CreatedBy", 200)
                           .DefaultPosition(300)
                           .ReadOnly(true)
                           .DefaultVisible(false)
                           .CreateColumn();

            GridViewAdapter.AddColumn(Resources.TemplateListNumberOfItemsColumnCaption, "NumberOfItems", 70)
                .DefaultPosition(400)
                .ReadOnly(true)
                .DefaultVisible(false)
                .CreateColumn();
        }

        protected override void ConfigureGridSettings()
        {
            // One row at a time, with sorting and column filtering left on. Border, record
            // indicator, grouping and best-fit options are off.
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
