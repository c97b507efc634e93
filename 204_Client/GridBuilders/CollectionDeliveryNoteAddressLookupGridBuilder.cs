/*
 * Sets up a read-only address lookup grid with one wide unbound column. Its text is built for each
 * row by CollectionDeliveryNoteAddressConverter, which joins the address parts with commas.
 */
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using CYRETIX.Sequoia.Client.Transportation.DataConverters;
using CYRETIX.Sequoia.Client.Transportation.Properties;

namespace CYRETIX.Sequoia.Client.Transportation.GridBuilders
{
    public class CollectionDeliveryNoteAddressLookupGridBuilder : SequoiaEntityGridBuilderBase
    {
        protected override void ConfigureColumns()
        {
            // UnboundAddressColumn is a column name, not a property on the row. The converter
            // supplies the value, and its ConvertsTo tells the grid to treat that value as a
            // string.
            GridViewAdapter.AddColumn(Resources.AddressColumnCaption, "UnboundAddressColumn", 500)
                .DefaultPosition(100)
                .DefaultVisible(true)
                .UnboundConverter(new CollectionDeliveryNoteAddressConverter())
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
