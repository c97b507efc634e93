/*
 * Sets up a single-select, read-only grid of account addresses. One overridden method declares the
 * columns through the fluent GridViewAdapter builder, and the other sets grid-wide options. Each
 * column chain starts with AddColumn(caption, field name, width), adds options such as position,
 * visibility or a converter, and is registered by the closing CreateColumn call.
 */
using CYRETIX.Sequoia.BusinessObjectModel;
using static CYRETIX.Sequoia.BusinessObjectModel.EntityPropertyDescriptors;
using CYRETIX.Sequoia.Client.Crm.DataConverters;
using CYRETIX.Sequoia.Client.Crm.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Enums;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;

namespace CYRETIX.Sequoia.Client.Crm.GridBuilders
{
    public class AccountAddressListGridBuilder : GridBuilderBase
    {
        protected override void ConfigureColumns()
        {
            // Bound columns take their field names from this descriptor's properties, so the
            // strings follow the entity model rather than being typed by hand.
            AccountAddressPropertyDescriptor accountAddress =
                EntityPropertyDescriptors.AccountAddress;

            GridViewAdapter.AddColumn(
                Resources.AccountAddressListDescriptionCaption,
                accountAddress.Description_.Name,
                150).DefaultPosition(10).CreateColumn();

            // This column is added second but given position 5, so by default the narrow,
            // captionless 16-wide image sits before the description at 10 and the address at 20.
            // Filtering is off because the cell shows an image from the converter, not a
            // filterable value.
            GridViewAdapter.AddColumn(
                string.Empty,
                "UnboundPrimaryAccountAddressImage", 16).DefaultPosition(5).UnboundImageConverter(
                new AccountAddressPrimaryIndicatorDataConverter()).AllowFilter(
                false).CreateColumn();

            // The field name is not an entity property, so the cell text comes from
            // AccountAddressDataConverter. The column is read-only because there is no bound value
            // to edit.
            GridViewAdapter.AddColumn(
                Resources.AccountAddressListAddressCaption,
                "UnboundFormattedAccountAddress",
                350).UnboundConverter(
                    new AccountAddressDataConverter()).ReadOnly(true).DefaultPosition(20).
                CreateColumn();

            // The eight role flag columns from here on set no DefaultPosition and start hidden, so
            // users must choose them before they appear.
            GridViewAdapter.AddColumn(
                Resources.AccountAddressAirWaybillAddressCaption,
                accountAddress.IsAirWaybill.Name,
                75).DefaultVisible(false).CreateColumn();

            GridViewAdapter.AddColumn(
                Resources.AccountAddressCollectionAddressCaption,
                accountAddress.IsCollection.Name,
                75).DefaultVisible(false).CreateColumn();

            GridViewAdapter.AddColumn(
                Resources.AccountAddressConsigneeAddressCaption,
                accountAddress.IsConsignee.Name,
                75).DefaultVisible(false).CreateColumn();

            GridViewAdapter.AddColumn(
                Resources.AccountAddressCustomerAddressCaption,
                accountAddress.IsCustomer.Name,
                75).DefaultVisible(false).CreateColumn();

            GridViewAdapter.AddColumn(
                Resources.AccountAddressDeliveryAddressCaption,
                accountAddress.IsDelivery.Name,
                75).DefaultVisible(false).CreateColumn();

            GridViewAdapter.AddColumn(
                Resources.AccountAddressInvoiceAddressCaption,
                accountAddress.IsInvoice.Name,
                75).DefaultVisible(false).CreateColumn();

            GridViewAdapter.AddColumn(
                Resources.AccountAddressShipperAddressCaption,
                accountAddress.IsShipper.Name,
                75).DefaultVisible(false).CreateColumn();

            GridViewAdapter.AddColumn(
                Resources.AccountAddressWarehouseAddressCaption,
                accountAddress.IsWarehouse.Name,
                75).DefaultVisible(false).CreateColumn();
        }

        protected override void ConfigureGridSettings()
        {
            GridViewAdapter.AllowMultipleRowSelect = false;
            GridViewAdapter.ShowBorder = false;
            GridViewAdapter.ReadOnly = true;
            GridViewAdapter.AllowBestFitOptions = false;
            // Names this grid's context menu by URI; the account note and accounts list grids
            // point at a different menu.
            GridViewAdapter.ContextMenuUri = "contextMenu://crmAccountAddressListContextMenu";
            GridViewAdapter.AllowGroupBy = false;
        }
    }
}
