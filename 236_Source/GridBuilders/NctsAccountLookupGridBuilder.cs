/*
 * Sets up a read-only lookup grid over NCTS account rows. Four columns are bound through the
 * generated property descriptors, and a fifth, unbound column gets its text from an address
 * converter. Column positions run from 10 to 50 in display order. The grid settings disable
 * grouping, filter editing, column filtering, best-fit, context menus and multi-select.
 */
namespace CYRETIX.Sequoia.Client.Crm.GridBuilders
{
    using CYRETIX.Sequoia.Client.Crm.DataConverters;
    using CYRETIX.Sequoia.Client.Crm.Properties;
    using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;

    /// <summary>
    /// Grid builder for Nctsaccount lookup grid.
    /// </summary>
    public class NctsAccountLookupGridBuilder : GridBuilderBase
    {
        protected override void ConfigureColumns()
        {
            // Taking names from the descriptor rather than from string literals keeps the column
            // bindings in step with the entity's property names.
            var nctsAccountPropertyDescriptor = BusinessObjectModel.EntityPropertyDescriptors.LookupNctsAccount;

            GridViewAdapter.AddColumn(Resources.AccountLookupShortCodeCaption, nctsAccountPropertyDescriptor.ShortCode.Name, 110)
                .DefaultPosition(10)
                .ReadOnly()
                .CreateColumn();

            GridViewAdapter.AddColumn(Resources.AccountLookupNameCaption, nctsAccountPropertyDescriptor.Name_.Name, 200)
                .DefaultPosition(20)
                .ReadOnly()
                .CreateColumn();

            GridViewAdapter.AddColumn(Resources.AccountLookupEoriCaption, nctsAccountPropertyDescriptor.Eori.Name, 120)
                .DefaultPosition(30)
                .ReadOnly()
                .CreateColumn();

            GridViewAdapter.AddColumn(Resources.NctsTinGridCaption, nctsAccountPropertyDescriptor.NctsDeclarationTraderIdentity.Name, 120)
               .DefaultPosition(40)
               .ReadOnly()
               .CreateColumn();

            // This field name is not an entity property; NctsAccountAddressDataConverter supplies
            // each row's cell value instead.
            GridViewAdapter.AddColumn(Resources.AccountMainAddressCaption, "UnboundMainAddressInfoColumn", 250)
              .UnboundConverter(new NctsAccountAddressDataConverter())
              .ReadOnly()
              .DefaultPosition(50)
              .CreateColumn();
        }

        protected override void ConfigureGridSettings()
        {
            GridViewAdapter.ReadOnly = true;
                GridViewAdapter.AllowGroupBy = false;
                GridViewAdapter.AllowFilterEditing = false;
                GridViewAdapter.AllowColumnFiltering = false;
                GridViewAdapter.AllowBestFitOptions = false;
            // With context menus off and multi-select disabled, only one row at a time can be
            // selected.
            GridViewAdapter.DisableContextMenus = true;
            GridViewAdapter.AllowMultipleRowSelect = false;

        }
    }
}
