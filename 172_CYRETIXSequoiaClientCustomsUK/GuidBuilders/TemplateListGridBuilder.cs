/*
 * Defines the read-only list of templates. Its columns are a declaration type computed for each
 * row, then name, description, account short code, creator and number of items. Only the
 * number-of-items column starts hidden. Unlike the lookup grids, this builder does not turn off
 * grouping, filtering or context menus, so those keep their base settings, and it hides the grid
 * border.
 */
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Customs.UK.DataConverters;
using CYRETIX.Sequoia.Client.Customs.UK.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;


namespace CYRETIX.Sequoia.Client.Customs.UK.GuidBuilders
{
    public class TemplateListGridBuilder : GridBuilderBase
    {
        protected override void ConfigureColumns()
        {
            var td = EntityPropertyDescriptors.Template;

            // The column name is not taken from the entity descriptors; the cell value comes from
            // DeclarationTypeDataConverter, passed in through UnboundConverter.
            GridViewAdapter.AddColumn(Resources.TemplateListTypeColumnCaption, "UnboundDeclarationTypeColumn", 80)
                .DefaultPosition(0)
                .UnboundConverter(new DeclarationTypeDataConverter())
                .ReadOnly(true)
                .DefaultVisible(true)
                .CreateColumn();

            // Positions 0, 100, 150, 200, 300 and 400 set the left-to-right order, and the gaps
            // leave room for columns placed in between.
            GridViewAdapter.AddColumn(Resources.TemplateListTemplateNameColumnCaption, td.Name_.Name, 300)
                .DefaultPosition(100)
                .ReadOnly(true)
                .DefaultVisible(true)
                .CreateColumn();

            GridViewAdapter.AddColumn(Resources.TemplateListDescriptionColumnCaption, td.Description_.Name, 400)
                .DefaultPosition(150)
                .ReadOnly(true)
                .DefaultVisible(true)
                .CreateColumn();

            GridViewAdapter.AddColumn(Resources.TemplateListAccountColumnCaption, td.ShortCode.Name, 150)
                .DefaultPosition(200)
                .ReadOnly(true)
                .DefaultVisible(true)
                .CreateColumn();

            GridViewAdapter.AddColumn(Resources.TemplateListCreatedByColumnCaption, td.CreatedByUsername.Name, 200)
                .DefaultPosition(300)
                .ReadOnly(true)
                .DefaultVisible(true)
                .CreateColumn();

            // This is the only column here with DefaultVisible(false); all the others start
            // visible.
            GridViewAdapter.AddColumn(Resources.TemplateListNumberOfItemsColumnCaption, td.NumberOfItems.Name, 70)
                .DefaultPosition(400)
                .ReadOnly(true)
                .DefaultVisible(false)
                .CreateColumn();
        }

        /// <summary>
        /// Only these four settings are set: single-row selection, no border, read-only cells and
        /// no best-fit options.
        /// </summary>
        protected override void ConfigureGridSettings()
        {
            GridViewAdapter.AllowMultipleRowSelect = false;
            GridViewAdapter.ShowBorder = false;
            GridViewAdapter.ReadOnly = true;
            GridViewAdapter.AllowBestFitOptions = false;
        }
    }
}
