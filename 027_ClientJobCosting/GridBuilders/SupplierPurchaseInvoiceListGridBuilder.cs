/*
 * Defines the columns and behaviour of a grid that lists supplier purchase invoices, with each row
 * a SupplierPurchaseInvoiceListViewObject. It follows the same two-override pattern on
 * SequoiaEntityGridBuilderBase as the sales invoice grid builder. ConfigureColumns adds 17 columns
 * through fluent AddColumn…CreateColumn chains, all of them visible by default.
 * ConfigureGridSettings sets the same flags as the sales grid and names its own context menu.
 */
using CYRETIX.Common;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using CYRETIX.Sequoia.Client.JobCosting.DataModel;
using CYRETIX.Sequoia.Client.JobCosting.Properties;

namespace CYRETIX.Sequoia.Client.JobCosting.GridBuilders
{
    public class SupplierPurchaseInvoiceListGridBuilder : SequoiaEntityGridBuilderBase
    {
        /// <summary>
        /// Members are named through lambdas over SupplierPurchaseInvoiceListViewObject, so a
        /// property rename breaks the build here instead of silently unbinding a column. Captions
        /// come from generically named resources rather than the SalesInvoiceGridbuilder-prefixed
        /// ones of the sales grid.
        /// </summary>
        protected override void ConfigureColumns()
        {
            // Positions rise by 100 from InternalReference at 100 to ReconciledBy at 1700, in the
            // same order as the calls. A new column between Supplier (200) and AccountCode (300)
            // could take 250.
            GridViewAdapter.AddColumn(Resources.InternalReferenceColumnCaption, Utilities.GetMemberName<SupplierPurchaseInvoiceListViewObject>(x => x.InternalReference), 150)
                .DefaultPosition(100)
                .DefaultVisible(true)
                .CreateColumn();
            GridViewAdapter.AddColumn(Resources.SupplierColumnCaption, Utilities.GetMemberName<SupplierPurchaseInvoiceListViewObject>(x => x.Supplier), 300)
                .DefaultPosition(200)
                .DefaultVisible(true)
                .CreateColumn();
            GridViewAdapter.AddColumn(Resources.AccountCodeColumnCaption, Utilities.GetMemberName<SupplierPurchaseInvoiceListViewObject>(x => x.AccountCode), 150)
                .DefaultPosition(300)
                .DefaultVisible(true)
                .CreateColumn();
            GridViewAdapter.AddColumn(Resources.InvoiceNumberColumnCaption, Utilities.GetMemberName<SupplierPurchaseInvoiceListViewObject>(x => x.InvoiceNumber), 150)
                .DefaultPosition(400)
                .DefaultVisible(true)
                .CreateColumn();
            // InvoiceDate, CreatedOn and ReconciledOn are the three date columns. Each applies
            // Mask with CYRETIXMaskType.DateTime and "d", placed after DefaultVisible in this
            // grid.
            GridViewAdapter.AddColumn(Resources.InvoiceDateColumnCaption, Utilities.GetMemberName<SupplierPurchaseInvoiceListViewObject>(x => x.InvoiceDate), 80)
                .DefaultPosition(500)
                .DefaultVisible(true)
                .Mask(CYRETIXMaskType.DateTime, "d")
                .CreateColumn();
            GridViewAdapter.AddColumn(Resources.CurrencyColumnCaption, Utilities.GetMemberName<SupplierPurchaseInvoiceListViewObject>(x => x.Currency), 80)
                .DefaultPosition(600)
                .DefaultVisible(true)
                .CreateColumn();
            GridViewAdapter.AddColumn(Resources.ExchangeRateColumnCaption, Utilities.GetMemberName<SupplierPurchaseInvoiceListViewObject>(x => x.ExchangeRate), 80)
                .DefaultPosition(700)
                .DefaultVisible(true)
                .CreateColumn();
            GridViewAdapter.AddColumn(Resources.NetAmountColumnCaption, Utilities.GetMemberName<SupplierPurchaseInvoiceListViewObject>(x => x.NetAmount), 80)
                .DefaultPosition(800)
                .DefaultVisible(true)
                .CreateColumn();
            GridViewAdapter.AddColumn(Resources.VatAmountColumnCaption, Utilities.GetMemberName<SupplierPurchaseInvoiceListViewObject>(x => x.VatAmount), 80)
                .DefaultPosition(900)
                .DefaultVisible(true)
                .CreateColumn();
            GridViewAdapter.AddColumn(Resources.InvoiceTotalColumnCaption, Utilities.GetMemberName<SupplierPurchaseInvoiceListViewObject>(x => x.InvoiceTotal), 80)
                .DefaultPosition(1000)
                .DefaultVisible(true)
                .CreateColumn();
            // ReconciledTotal and DifferenceTotal get 90 rather than the 80 used by the other
            // amount columns.
            GridViewAdapter.AddColumn(Resources.ReconciledTotalColumnCaption, Utilities.GetMemberName<SupplierPurchaseInvoiceListViewObject>(x => x.ReconciledTotal), 90)
                .DefaultPosition(1100)
                .DefaultVisible(true)
                .CreateColumn();
            GridViewAdapter.AddColumn(Resources.DifferenceTotalColumnCaption, Utilities.GetMemberName<SupplierPurchaseInvoiceListViewObject>(x => x.DifferenceTotal), 90)
                .DefaultPosition(1200)
                .DefaultVisible(true)
                .CreateColumn();
            // The caption resource is StateColumnCaption but the bound member is Status, so a
            // search for a State property on this view object finds nothing.
            GridViewAdapter.AddColumn(Resources.StateColumnCaption, Utilities.GetMemberName<SupplierPurchaseInvoiceListViewObject>(x => x.Status), 150)
                .DefaultPosition(1300)
                .DefaultVisible(true)
                .CreateColumn();
            GridViewAdapter.AddColumn(Resources.CreatedOnColumnCaption, Utilities.GetMemberName<SupplierPurchaseInvoiceListViewObject>(x => x.CreatedOn), 80)
                .DefaultPosition(1400)
                .DefaultVisible(true)
                .Mask(CYRETIXMaskType.DateTime, "d")
                .CreateColumn();
            GridViewAdapter.AddColumn(Resources.CreatedByColumnCaption, Utilities.GetMemberName<SupplierPurchaseInvoiceListViewObject>(x => x.CreatedBy), 120)
                .DefaultPosition(1500)
                .DefaultVisible(true)
                .CreateColumn();
            GridViewAdapter.AddColumn(Resources.ReconciledOnColumnCaption, Utilities.GetMemberName<SupplierPurchaseInvoiceListViewObject>(x => x.ReconciledOn), 80)
                .DefaultPosition(1600)
                .DefaultVisible(true)
                .Mask(CYRETIXMaskType.DateTime, "d")
                .CreateColumn();
            GridViewAdapter.AddColumn(Resources.ReconciledByColumnCaption, Utilities.GetMemberName<SupplierPurchaseInvoiceListViewObject>(x => x.ReconciledBy), 120)
                .DefaultPosition(1700)
                .DefaultVisible(true)
                .CreateColumn();
        }

        /// <summary>
        /// The same flags as the sales invoice grid: single-row selection, read-only rows, sorting
        /// allowed, column customisation saved, and best-fit options off.
        /// </summary>
        protected override void ConfigureGridSettings()
        {
            GridViewAdapter.AllowMultipleRowSelect = false;
            GridViewAdapter.ShowBorder = false;
            GridViewAdapter.ReadOnly = true;
            GridViewAdapter.AllowBestFitOptions = false;
            GridViewAdapter.AllowColumnCustomisation = true;
            GridViewAdapter.AllowSort = true;
            GridViewAdapter.AllowCustomisationSaving = true;

            // Only the menu name differs from the sales grid. It is a plain string, so the
            // compiler does not check it against any menu.
            GridViewAdapter.ContextMenuUri = "contextMenu://PurchaseInvoiceContextMenu";
        }
    }
}
