/*
 * Presenter contract for the job costing editor, with one command per user action: saving, adding
 * and deleting charge lines, and looking up currencies, VAT rates, the supplier, the charge code
 * and exchange rates. Further commands clear either side of a line, create, amend or open
 * invoices, export lines and apportion cost. Open loads the editor for a parent entity identifier.
 * Per-line queries supply the accrual and sale status tooltips and say whether a line's charge
 * code may be edited. HostClosing gets a ref cancel flag it can set to stop the close.
 */
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.JobCosting.JobCostingEditor
{
    public interface IJobCostingEditorPresenter : IBaseAsynchronousDataViewPresenter
    {
        ICommand Save { get; }
        ICommand AddChargeLine { get; }
        ICommand DeleteChargeLine { get; }
        ICommand LookupSalesCurrency { get; }
        ICommand LookupAccrualCurrency { get; }
        ICommand LookupVatRateAccrual { get; }
        ICommand LookupVatRateSale { get; }
        ICommand LookupSupplier { get; }
        ICommand LookupChargeCode { get; }
        ICommand CreateNewSalesInvoice { get; }
        ICommand OpenSalesInvoiceCommand { get; }
        ICommand PromptReadOnlyCommand { get; }
        ICommand ClearSaleCommand { get; }
        ICommand ClearAccrualCommand { get; }
        ICommand ExportChargeLinesToFileCommand { get; }
        ICommand DeleteJobCostingCommand { get; }
        ICommand NewConsolidatedInvoiceCommand { get; }
        ICommand AmendSalesInvoice { get; }
        ICommand OpenPurchaseInvoiceCommand { get; }
        ICommand ChargeLineSelectedCommand { get; }
        ICommand ApportionCostCommand { get; }
        ICommand LookupAccrualExchangeRateCommand { get; }
        ICommand LookupSalesExchangeRateCommand { get; }

        void Open(IEntityIdentifier parent);
        string GetAccrualStatusTooltip(JobCostingChargeLineViewObject chargeLineViewObject);
        string GetSaleStatusTooltip(JobCostingChargeLineViewObject chargeLineViewObject);
        void HostClosing(ref bool cancel);

        void HostClosed();

        bool IsChargeCodeEditable(JobCostingChargeLineViewObject chargeLineViewObject);
    }
}
