/*
 * Displays one job-costing charge line: a large charge-code description heading spans six columns
 * above rows of caption and value labels for the accrual, actual-cost and sale details. The
 * designer part places these labels in an eight-column TableLayoutPanel. Fixed-width caption
 * columns alternate with percentage-width value columns. Most value labels are read-only, and
 * amounts are formatted F2 and the exchange rate F4. The constructor builds that layout. A caller
 * then passes a JobCostingInvoiceSummaryViewObject to SetDataSource, which binds each value label
 * to one of its properties.
 */
using System.Windows.Forms;
using CYRETIX.Common.Winforms;
using JetBrains.Annotations;

namespace CYRETIX.Sequoia.Client.JobCosting.JobCostingEditor
{
    /// <summary>
    /// Job Cost Charge Line view
    /// </summary>
    public partial class JobCostingChargeSummaryView : DevExpress.XtraEditors.XtraUserControl, IJobCostingChargeSummaryView
    {
        public JobCostingChargeSummaryView()
        {
            // InitializeComponent creates the sixteen DataBoundLabel fields that SetDataSource
            // binds, so it must run before any binding or those fields are still null.
            InitializeComponent();
        }

        /// <summary>
        /// Binds every DataBoundLabel in the layout to one property of viewObject. Each binding
        /// uses DataSourceUpdateMode.OnPropertyChanged.
        /// </summary>
        public void SetDataSource([NotNull] JobCostingInvoiceSummaryViewObject viewObject)
        {
            // Layout is deferred while the sixteen bindings attach, and resumed once they are all
            // in place.
            SuspendLayout();
            dblChargeCodeDescription.Bind(viewObject, x => x.ChargeCodeDescription, 
                new UiBindingOptions { UpdateMode = DataSourceUpdateMode.OnPropertyChanged });
            dblAccrualState.Bind(viewObject, x => x.AccrualStatus, 
                new UiBindingOptions { UpdateMode = DataSourceUpdateMode.OnPropertyChanged });
            // The supplier invoice label is fed from the view object's PurchaseInvoiceNumber
            // property.
            dblSupplierInvoiceNumber.Bind(viewObject, x => x.PurchaseInvoiceNumber, 
                new UiBindingOptions { UpdateMode = DataSourceUpdateMode.OnPropertyChanged });
            dblInternalReference.Bind(viewObject, x => x.InternalReference, 
                new UiBindingOptions { UpdateMode = DataSourceUpdateMode.OnPropertyChanged });
            dblActualStatus.Bind(viewObject, x => x.ActualCostStatus, 
                new UiBindingOptions { UpdateMode = DataSourceUpdateMode.OnPropertyChanged });
            dblActualVatCode.Bind(viewObject, x => x.ActualCostVatCode, 
                new UiBindingOptions { UpdateMode = DataSourceUpdateMode.OnPropertyChanged });
            dblActualCurrency.Bind(viewObject, x => x.ActualCostCurrencyCode, 
                new UiBindingOptions { UpdateMode = DataSourceUpdateMode.OnPropertyChanged });
            dblActualAmount.Bind(viewObject, x => x.ActualCostAmount, 
                new UiBindingOptions { UpdateMode = DataSourceUpdateMode.OnPropertyChanged });
            dblActualExchangeRate.Bind(viewObject, x => x.ActualCostExchangeRate, 
                new UiBindingOptions { UpdateMode = DataSourceUpdateMode.OnPropertyChanged });
            dblActualGbpAmount.Bind(viewObject, x => x.ActualCostGbpAmount, 
                new UiBindingOptions { UpdateMode = DataSourceUpdateMode.OnPropertyChanged });
            dblActualVatAmount.Bind(viewObject, x => x.ActualCostVatAmount, 
                new UiBindingOptions { UpdateMode = DataSourceUpdateMode.OnPropertyChanged });
            dblSalesInvoiceNumber.Bind(viewObject, x => x.SalesInvoiceNumber, 
                new UiBindingOptions { UpdateMode = DataSourceUpdateMode.OnPropertyChanged });
            // Only the date binding adds options: a DateTime mask and the "d" short-date format,
            // which matches the display format the designer sets on this label.
            dblInvoiceTaxDate.Bind(viewObject, x => x.SalesInvoiceDate, 
                new UiBindingOptions
                {
                    UpdateMode = DataSourceUpdateMode.OnPropertyChanged, 
                    MaskType = DevExpress.XtraEditors.Mask.MaskType.DateTime, 
                    FormatString = "d"
                });
            dblInvoicee.Bind(viewObject, x => x.SaleInvoicee, 
                new UiBindingOptions { UpdateMode = DataSourceUpdateMode.OnPropertyChanged });
            dblSaleVatAmount.Bind(viewObject, x => x.SaleVatAmount, 
                new UiBindingOptions { UpdateMode = DataSourceUpdateMode.OnPropertyChanged });
            dblSaleStatus.Bind(viewObject, x => x.SaleStatus, 
                new UiBindingOptions { UpdateMode = DataSourceUpdateMode.OnPropertyChanged });
            // The parameterless ResumeLayout also performs the layout that was held back.
            ResumeLayout();
        }
    }
}
