/*
 * Configures the main accounts list grid over CrmListViewObject rows. Identity, address, contact
 * and phone columns show by default, followed by audit, invoicee, account code, deferment and PVA
 * columns. Bound field names are read from lambdas over CrmListViewObject, while the main address,
 * main contact and PVA columns are unbound and filled by converters. The grid is read-only but
 * allows several rows to be selected.
 */
using CYRETIX.Common;
using CYRETIX.Sequoia.Client.Crm.AccountsMainPage;
using CYRETIX.Sequoia.Client.Crm.DataConverters;
using CYRETIX.Sequoia.Client.Crm.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Enums;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;

namespace CYRETIX.Sequoia.Client.Crm.GridBuilders
{
    public class AccountsListGridBuilder : GridBuilderBase
    {
        protected override void ConfigureColumns()
        {
            // Positions set the default order and step by 10 to leave gaps. ExternalId at 33, EORI
            // at 35 and country at 37 slot between account number at 30 and main address at 40.
            GridViewAdapter.AddColumn(
                Resources.AccountShortCodeCaption,
                Utilities.GetMemberName<CrmListViewObject>(x => x.ShortCode),
                100).DefaultPosition(10).CreateColumn();

            GridViewAdapter.AddColumn(
                Resources.AccountNameCaption,
                Utilities.GetMemberName<CrmListViewObject>(x => x.Name),
                300).DefaultPosition(20).CreateColumn();

            GridViewAdapter.AddColumn(
                Resources.AccountNumberCaption,
                Utilities.GetMemberName<CrmListViewObject>(x => x.AccountNumber),
                150).DefaultPosition(30).CreateColumn();

            GridViewAdapter.AddColumn(
                Resources.ExternalIdCaption,
                Utilities.GetMemberName<CrmListViewObject>(x => x.ExternalId),
                150).DefaultPosition(33).CreateColumn();

            GridViewAdapter.AddColumn(
                Resources.AccountLookupEoriCaption,
                Utilities.GetMemberName<CrmListViewObject>(x => x.Eori),
                120).DefaultPosition(35).CreateColumn();

            GridViewAdapter.AddColumn(
                Resources.AccountCountryColumnCaption,
                Utilities.GetMemberName<CrmListViewObject>(x => 
                    x.AccountCountryCode), 100).DefaultPosition(37).
                CreateColumn();

            // This column and the contact column below are read-only because
            // CrmListItemMainAddressDataConverter and CrmListItemContactDataConverter compose
            // their values, which are not bound to a single property.
            GridViewAdapter.AddColumn(
                Resources.AccountMainAddressCaption,
                "UnboundMainAddressInfoColumn",
                250).UnboundConverter(
                    new CrmListItemMainAddressDataConverter())
                    .ReadOnly(true).DefaultPosition(40).CreateColumn();

            GridViewAdapter.AddColumn(
                Resources.AccountMainContactCaption,
                "UnboundMainContactInfoColumn",
                150).UnboundConverter(
                    new CrmListItemContactDataConverter())
                    .ReadOnly(true).DefaultPosition(50).CreateColumn();

            GridViewAdapter.AddColumn(
                Resources.AccountTelephoneCaption,
                Utilities.GetMemberName<CrmListViewObject>(x => x.MainPhone),
                100).DefaultPosition(60).CreateColumn();

            // The four audit columns from position 70 to 100 start hidden. The two date columns
            // use the "g" mask, which gives the date plus short time in the current culture.
            GridViewAdapter.AddColumn(
                Resources.AccountCreatedByCaption,
                Utilities.GetMemberName<CrmListViewObject>(x => x.CreatedBy),
                100).DefaultPosition(70).DefaultVisible(false).CreateColumn();

            GridViewAdapter.AddColumn(
                Resources.AccountCreatedOncaption, 
                Utilities.GetMemberName<CrmListViewObject>(x => x.CreatedOn), 
                100).DefaultPosition(80).DefaultVisible(false)
                .Mask(CYRETIXMaskType.DateTime, "g").CreateColumn();

            GridViewAdapter.AddColumn(
                Resources.AccountModifiedByCaption,
                Utilities.GetMemberName<CrmListViewObject>(x => x.ModifiedBy),
                100).DefaultPosition(90).DefaultVisible(false).CreateColumn();

            GridViewAdapter.AddColumn(
                Resources.AccountModifiedOncaption, 
                Utilities.GetMemberName<CrmListViewObject>(x => x.ModifiedOn), 
                100).DefaultPosition(100).Mask(CYRETIXMaskType.DateTime, "g")
                .DefaultVisible(false).CreateColumn();

            // Invoicee sits after the hidden audit columns at 110 but is explicitly visible, so by
            // default it appears straight after the telephone column at 60.
            GridViewAdapter.AddColumn(
                Resources.InvoiceeCaption,
                Utilities.GetMemberName<CrmListViewObject>(x => x.Invoicee),
                200).DefaultPosition(110).DefaultVisible(true).CreateColumn();
            
            GridViewAdapter.AddColumn(
                Resources.AccountCodeCaption,
                Utilities.GetMemberName<CrmListViewObject>(x => x.AccountCode),
                100).DefaultPosition(120).DefaultVisible(false).CreateColumn();

            GridViewAdapter.AddColumn(
                Resources.AccountDefermentNumberCaption, 
                Utilities.GetMemberName<CrmListViewObject>(x => x.DefermentNumber),
                60).DefaultPosition(130).DefaultVisible(false).CreateColumn();

            // An unbound 30-wide column whose value CrmListViewObjectIsPvaEnabledDataConverter
            // derives from the row; it starts hidden at the last position, 140.
            GridViewAdapter.AddColumn(
                Resources.AccountPvaEnabledCaption,
                "UnboundPvaUsedColumn",
                30).UnboundConverter(new CrmListViewObjectIsPvaEnabledDataConverter()).
                ReadOnly(true).DefaultPosition(140).DefaultVisible(false).CreateColumn();
        }

        protected override void ConfigureGridSettings()
        {
            // Multiple row selection is on here, unlike the address, contact and lookup grids.
            // This method does not set AllowGroupBy, so grouping is left as it was.
            GridViewAdapter.AllowMultipleRowSelect = true;
            GridViewAdapter.ShowBorder = false;
            GridViewAdapter.ReadOnly = true;
            GridViewAdapter.AllowBestFitOptions = false;
            GridViewAdapter.ContextMenuUri = "contextMenu://crmAccountMainListContextMenu";
        }
    }
}
