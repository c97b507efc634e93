/*
 * Declares the presenter for the modal product editor, which keeps the product being worked on in
 * ProductToManage. It exposes accept and cancel commands, lookup commands for commodity code,
 * account and currency, and checks the view can call for commodity code, currency and supplier
 * name.
 */
namespace CYRETIX.Sequoia.Client.Crm.Editors
{
    using System;
    using CYRETIX.Sequoia.Client.Crm.DataModel;
    using CYRETIX.Sequoia.Client.Interface.Services;
    using CYRETIX.Sequoia.Common.Domain.Entities.Crm;
    using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
    using CYRETIX.Sequoia.Composite.WinForms.Events;

    public interface IProductEditorPresenter : IModalDialogPresenter
    {
        IProductEditorView ProductEditorView { get; }

        ICommand AcceptChangesCommand { get; set; }

        ICommand CancelChangesCommand { get; set; }

        ICommand LookupCommodityCodeCommand { get; }

        ICommand LookupAccountCommand { get; }

        ICommand LookupCurrencyCommand { get; }

        Product ProductToManage { get; set; }

        void HostClosing(ref bool cancel);

        void HostClosed();

        /// <summary>
        /// A new product is started from the customer's id and name, not from an account object.
        /// </summary>
        void CreateNew(Guid customerId, string customerName);
        /// <summary>
        /// Editing takes both the product summary and the full product record.
        /// </summary>
        void Edit(ICrmProductSummary productSummary, ICrmProduct product);

        bool ValidateCommodityCode(string commodityCode);

        bool ValidateCurrencyCode(string currency);

        bool ValidateSupplier(string supplierName);

        IAccountLookup LookupAccount(object obj);
        ICurrencyLookup GetCurrencyFromCode(string code);
        ICurrencyLookup LookupCurrency(object obj);
    }
}
