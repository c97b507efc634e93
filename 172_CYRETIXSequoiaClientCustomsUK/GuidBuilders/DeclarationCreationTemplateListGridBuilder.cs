/*
 * Sets up the columns and behaviour of a read-only grid that lists declaration templates, from
 * which one row at a time can be selected. ConfigureColumns adds six columns. Each bound field
 * name comes from the Template property descriptors rather than a typed string, so the binding
 * follows the property name. ConfigureGridSettings then turns off multi-row selection, grouping,
 * best-fit options and editing.
 */
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Customs.UK.DataConverters;
using CYRETIX.Sequoia.Client.Customs.UK.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Enums;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;

namespace CYRETIX.Sequoia.Client.Customs.UK.GuidBuilders
{
    public class DeclarationCreationTemplateListGridBuilder : GridBuilderBase
    {
        protected override void ConfigureColumns()
        {
            var templateDescriptor = EntityPropertyDescriptors.Template;

            // add colums
            GridViewAdapter.AddColumn(Resources.TemplateListTypeColumnCaption, "UnboundDeclarationTypeColumn", (int)ColumnSize.width_80)
                .DefaultPosition(0)
                .UnboundConverter(new DeclarationTypeDataConverter())
                .ReadOnly(true)
                .DefaultVisible(true)
                .CreateColumn();

            GridViewAdapter.AddColumn(Resources.TemplateListTemplateNameColumnCaption, templateDescriptor.Name_.Name, (int)ColumnSize.width_300)
                .DefaultPosition(100)
                .ReadOnly(true)
                .DefaultVisible(true)
                .CreateColumn();

            GridViewAdapter.AddColumn(Resources.TemplateListDescriptionColumnCaption, templateDescriptor.Description_.Name, (int)ColumnSize.width_300)
                .DefaultPosition(150)
                .ReadOnly(true)
                .DefaultVisible(true)
                .CreateColumn();

            // Account, created-by and item-count columns start hidden, so only type, name and
            // description show by default. Positions run 0, 100, 150, 200, 300, 400, leaving room
            // to place a new column between existing ones without renumbering.
            GridViewAdapter.AddColumn(Resources.TemplateListAccountColumnCaption, templateDescriptor.ShortCode.Name, (int)ColumnSize.width_150)
                .DefaultPosition(200)
                .ReadOnly(true)
                .DefaultVisible(false)
                .CreateColumn();

            GridViewAdapter.AddColumn(Resources.TemplateListCreatedByColumnCaption, templateDescriptor.CreatedByUsername.Name, (int)ColumnSize.width_200)
                .DefaultPosition(300)
                .ReadOnly(true)
                .DefaultVisible(false)
                .CreateColumn();

            GridViewAdapter.AddColumn(Resources.TemplateListNumberOfItemsColumnCaption, templateDescriptor.NumberOfItems.Name, (int)ColumnSize.width_70)
                .DefaultPosition(400)
                .ReadOnly(true)
                .DefaultVisible(false)
                .CreateColumn();
        }

        protected override void ConfigureGridSettings()
        {
            //gridview settings
            GridViewAdapter.AllowMultipleRowSelect = false;
            GridViewAdapter.ShowBorder = true;
            // The view-level read-only flag repeats the ReadOnly(true) set on every column above.
            GridViewAdapter.ReadOnly = true;
            GridViewAdapter.AllowBestFitOptions = false;
            GridViewAdapter.AllowGroupBy = false;
        }
    }
}
