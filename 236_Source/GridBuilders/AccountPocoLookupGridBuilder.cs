/*
 * Configures a read-only account lookup grid bound to objects exposing IAccountLookup rather than
 * to entity descriptors. It uses the same four columns, widths and options as the entity-based
 * account lookup grid. Field names come from lambdas over the interface, so renaming a member
 * changes the field name with it.
 */
using CYRETIX.Common;
using CYRETIX.Sequoia.Client.Crm.DataConverters;
using CYRETIX.Sequoia.Client.Crm.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

namespace CYRETIX.Sequoia.Client.Crm.GridBuilders
{
    public class AccountPocoLookupGridBuilder : SequoiaEntityGridBuilderBase
    {
        protected override void ConfigureColumns()
        {
            GridViewAdapter.AddColumn(
                Resources.AccountLookupShortCodeCaption,
                Utilities.GetMemberName<IAccountLookup>(account => account.ShortCode),
                75).DefaultPosition(10).ReadOnly(true).CreateColumn();

            GridViewAdapter.AddColumn(
                Resources.AccountLookupNameCaption,
                Utilities.GetMemberName<IAccountLookup>(account => account.Name),
                200).DefaultPosition(20).ReadOnly(true).CreateColumn();

            GridViewAdapter.AddColumn(
                Resources.AccountLookupEoriCaption,
                Utilities.GetMemberName<IAccountLookup>(account => account.Eori),
                75).DefaultPosition(30).ReadOnly(true).CreateColumn();

            // Shares the field name used by the entity lookup grid, but fills the cell through
            // AccountPocoMainAddressDataConverter instead.
            GridViewAdapter.AddColumn(
                Resources.AccountMainAddressCaption,
                "UnboundMainAddressInfoColumn",
                250).UnboundConverter(
                    new AccountPocoMainAddressDataConverter())
                .ReadOnly(true)
                .DefaultPosition(40).CreateColumn();
        }

        protected override void ConfigureGridSettings()
        {
            GridViewAdapter.ReadOnly = true;
            GridViewAdapter.AllowGroupBy = false;
            GridViewAdapter.AllowFilterEditing = false;
            GridViewAdapter.AllowColumnFiltering = false;
            GridViewAdapter.AllowBestFitOptions = false;
            // No ContextMenuUri is set and context menus are disabled, so the lookup offers no
            // right-click commands.
            GridViewAdapter.DisableContextMenus = true;
            GridViewAdapter.AllowMultipleRowSelect = false;
        }
    }
}
