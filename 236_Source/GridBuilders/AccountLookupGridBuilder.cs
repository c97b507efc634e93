/*
 * Configures a compact, read-only lookup grid of accounts showing short code, name, EORI and a
 * converter-built main address, with grouping, filtering, context menus and multi-select turned
 * off.
 */
using CYRETIX.Sequoia.BusinessObjectModel;
using static CYRETIX.Sequoia.BusinessObjectModel.EntityPropertyDescriptors;
using CYRETIX.Sequoia.Client.Crm.DataConverters;
using CYRETIX.Sequoia.Client.Crm.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Enums;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;

namespace CYRETIX.Sequoia.Client.Crm.GridBuilders
{
    public class AccountLookupGridBuilder : GridBuilderBase
    {
        protected override void ConfigureColumns()
        {
            AccountPropertyDescriptor account = EntityPropertyDescriptors.Account;
            
            // Positions step by 10 from 10 to 40, matching the order in which the four columns are
            // added.
            GridViewAdapter.AddColumn(
                Resources.AccountLookupShortCodeCaption,
                account.ShortCode.Name,
                75).DefaultPosition(10).ReadOnly(true).CreateColumn();

            GridViewAdapter.AddColumn(
                Resources.AccountLookupNameCaption,
                account.Name_.Name,
                200).DefaultPosition(20).ReadOnly(true).CreateColumn();

            GridViewAdapter.AddColumn(
                Resources.AccountLookupEoriCaption,
                account.Eori.Name,
                75).DefaultPosition(30).ReadOnly(true).CreateColumn();

            // The main address has no single bound property, so AccountMainAddressDataConverter
            // builds the cell value. AccountPocoLookupGridBuilder uses the same field name with a
            // different converter.
            GridViewAdapter.AddColumn(
                Resources.AccountMainAddressCaption,
                "UnboundMainAddressInfoColumn",
                250).UnboundConverter(
                    new AccountMainAddressDataConverter()).ReadOnly(true).
                    DefaultPosition(40).CreateColumn();

        }

        protected override void ConfigureGridSettings()
        {
            GridViewAdapter.ReadOnly = true;
            GridViewAdapter.AllowGroupBy = false;
            GridViewAdapter.AllowFilterEditing = false;
            GridViewAdapter.AllowColumnFiltering = false;
            GridViewAdapter.AllowBestFitOptions = false;
            // Unlike the list grids, this lookup sets no ContextMenuUri and disables context menus
            // outright.
            GridViewAdapter.DisableContextMenus = true;
            GridViewAdapter.AllowMultipleRowSelect = false;
        }
    }
}
