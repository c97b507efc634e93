/*
 * Defines a read-only lookup grid of tax payment methods with two columns: the code at width 75
 * and the description at width 300. Grouping, filter editing, column filtering, best-fit options,
 * context menus and multi-row selection are all turned off, leaving a plain list for choosing one
 * row.
 */
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Customs.UK.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;

namespace CYRETIX.Sequoia.Client.Customs.UK.GuidBuilders
{
    public class TaxPaymentMethodLookupGridBuilder : GridBuilderBase
    {
        protected override void ConfigureColumns()
        {
            var td = EntityPropertyDescriptors.TaxPaymentMethod;

            // Positions 0 and 10 place the code column before the description column.
            GridViewAdapter.AddColumn(Resources.TaxPaymentMethodLookupCodeColumnCaption, td.Code.Name, 75)
                .DefaultPosition(0)
                .ReadOnly(true)
                .CreateColumn();

            GridViewAdapter.AddColumn(Resources.TaxPaymentMethodLookupDescriptionColumnCaption, td.Description_.Name, 300)
                .DefaultPosition(10)
                .ReadOnly(true)
                .CreateColumn();
        }

        protected override void ConfigureGridSettings()
        {
            GridViewAdapter.ReadOnly = true;
            GridViewAdapter.AllowGroupBy = false;
            GridViewAdapter.AllowFilterEditing = false;
            GridViewAdapter.AllowColumnFiltering = false;
            GridViewAdapter.AllowBestFitOptions = false;
            GridViewAdapter.DisableContextMenus = true;
            GridViewAdapter.AllowMultipleRowSelect = false;
        }
    }
}
