/*
 * Defines the grid of sales invoices that are awaiting action, as a read-only list with sorting
 * and per-user column layouts. The override that builds the columns adds 26 of them, each bound to
 * a property of SalesInvoiceListViewObject. Each column gets a caption from resources, a width and
 * a default position. Only seven columns are visible by default: state, invoicee, net, VAT, total,
 * created-on date and currency. The override for grid settings switches the grid-wide behaviour
 * and attaches a context menu by URI.
 */
using System;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using CYRETIX.Sequoia.Client.JobCosting.Properties;
using CYRETIX.Common;
using CYRETIX.Sequoia.Client.JobCosting.DataModel;

namespace CYRETIX.Sequoia.Client.JobCosting.GridBuilders
{
    /// <summary>
    /// Extends SequoiaEntityGridBuilderBase by overriding only its two configuration hooks, so when
    /// these run is decided by the base class.
    /// </summary>
    public class SalesInvoiceAwaitingActionListGridBuilder : SequoiaEntityGridBuilderBase
    {
        /// <summary>
        /// Each column follows the same chain: AddColumn with caption, field name and width, then
        /// DefaultPosition, an optional Mask and DefaultVisible, ending with CreateColumn. The
        /// field name is taken from a lambda over SalesInvoiceListViewObject rather than typed as a
        /// literal string, so a renamed property breaks the build here instead of leaving an
        /// unbound column.
        /// </summary>
        protected override void ConfigureColumns()
        {
            // DefaultPosition values rise in steps of 100 up to 1000, then in steps of 10, then
            // jump to 2000. A new column can slot between neighbours, for example at 1065 between
            // Split and Transport Details, without renumbering the others.
            GridViewAdapter.AddColumn(Resources.SalesInvoiceGridbuilderSalesInvoiceStatusCaption, Utilities.GetMemberName<SalesInvoiceListViewObject>(x => x.State), 120).
                DefaultPosition(100).
                DefaultVisible(true).
                CreateColumn();

            // Hidden by default (DefaultVisible(false)), so users must add it through column
            // customisation, which the settings below enable.
            GridViewAdapter.AddColumn(Resources.SalesInvoiceGridbuilderTypeCaption, Utilities.GetMemberName<SalesInvoiceListViewObject>(x => x.Type), 80).
                DefaultPosition(200).
                DefaultVisible(false).
                CreateColumn();

            GridViewAdapter.AddColumn(Resources.SalesInvoiceGridbuilderModeOfTransportCaption, Utilities.GetMemberName<SalesInvoiceListViewObject>(x => x.ModeOfTransport), 120).
                DefaultPosition(300).
                DefaultVisible(false).
                CreateColumn();

            GridViewAdapter.AddColumn(Resources.SalesInvoiceGridbuilderInvoiceeCaption, Utilities.GetMemberName<SalesInvoiceListViewObject>(x => x.Invoicee), 100).
                DefaultPosition(500).
                DefaultVisible(true).
                CreateColumn();

            GridViewAdapter.AddColumn(Resources.SalesInvoiceGridbuilderAccountCodeCaption, Utilities.GetMemberName<SalesInvoiceListViewObject>(x => x.AccountCode), 100).
                DefaultPosition(600).
                DefaultVisible(false).
                CreateColumn();

            GridViewAdapter.AddColumn(Resources.SalesInvoiceGridbuilderOurReferenceCaption, Utilities.GetMemberName<SalesInvoiceListViewObject>(x => x.Reference), 100).
                DefaultPosition(700).
                DefaultVisible(false).
                CreateColumn();

            GridViewAdapter.AddColumn(Resources.SalesInvoiceGridbuilderYourReferenceCaption, Utilities.GetMemberName<SalesInvoiceListViewObject>(x => x.YourReference), 100).
                DefaultPosition(800).
                DefaultVisible(false).
                CreateColumn();

            GridViewAdapter.AddColumn(Resources.SalesInvoiceGridbuilderShipperCaption, Utilities.GetMemberName<SalesInvoiceListViewObject>(x => x.Shipper), 120).
                DefaultPosition(900).
                DefaultVisible(false).
                CreateColumn();

            GridViewAdapter.AddColumn(Resources.SalesInvoiceGridbuilderConsigneeCaption, Utilities.GetMemberName<SalesInvoiceListViewObject>(x => x.Consignee), 120).
                DefaultPosition(1000).
                DefaultVisible(false).
                CreateColumn();

            // From here the positions step by 10 (1010, 1020, …), leaving gaps of 9 for inserted
            // columns.
            GridViewAdapter.AddColumn(Resources.SalesInvoiceGridbuilderNumberOfPiecesCaption, Utilities.GetMemberName<SalesInvoiceListViewObject>(x => x.NumberOfPieces), 80).
                DefaultPosition(1010).
                DefaultVisible(false).
                CreateColumn();

            GridViewAdapter.AddColumn(Resources.SalesInvoiceGridbuilderGrossWeightCaption, Utilities.GetMemberName<SalesInvoiceListViewObject>(x => x.GrossWeight), 80).
                DefaultPosition(1020).
                DefaultVisible(false).
                CreateColumn();

            GridViewAdapter.AddColumn(Resources.SalesInvoiceGridbuilderChargeableWeightCaption, Utilities.GetMemberName<SalesInvoiceListViewObject>(x => x.ChargeableWeight), 80).
                DefaultPosition(1030).
                DefaultVisible(false).
                CreateColumn();

            GridViewAdapter.AddColumn(Resources.SalesInvoiceGridbuilderMasterCaption, Utilities.GetMemberName<SalesInvoiceListViewObject>(x => x.Master), 100).
                DefaultPosition(1040).
                DefaultVisible(false).
                CreateColumn();

            GridViewAdapter.AddColumn(Resources.SalesInvoiceGridbuilderHouseCaption, Utilities.GetMemberName<SalesInvoiceListViewObject>(x => x.House), 100).
                DefaultPosition(1050).
                DefaultVisible(false).
                CreateColumn();

            GridViewAdapter.AddColumn(Resources.SalesInvoiceGridbuilderSplitCaption, Utilities.GetMemberName<SalesInvoiceListViewObject>(x => x.SplitReference), 80).
                DefaultPosition(1060).
                DefaultVisible(false).
                CreateColumn();

            GridViewAdapter.AddColumn(Resources.SalesInvoiceGridbuilderTransportDetailsCaption, Utilities.GetMemberName<SalesInvoiceListViewObject>(x => x.TransportDetailsDisplay), 120).
                DefaultPosition(1070).
                DefaultVisible(false).
                CreateColumn();

            // Net, VAT and total are visible by default. With the state, invoicee, created-on and
            // currency columns, they form the seven-column default view.
            GridViewAdapter.AddColumn(Resources.SalesInvoiceGridbuilderNetAmountCaption, Utilities.GetMemberName<SalesInvoiceListViewObject>(x => x.NetAmount), 80).
                DefaultPosition(1080).
                DefaultVisible(true).
                CreateColumn();

            GridViewAdapter.AddColumn(Resources.SalesInvoiceGridbuilderVatAmountCaption, Utilities.GetMemberName<SalesInvoiceListViewObject>(x => x.VatAmount), 80).
                DefaultPosition(1090).
                DefaultVisible(true).
                CreateColumn();

            // The jump to 2000 leaves a wide gap, 1090 to 2000, between the amount columns and the
            // audit columns that follow.
            GridViewAdapter.AddColumn(Resources.SalesInvoiceGridbuilderInvoiceTotalCaption, Utilities.GetMemberName<SalesInvoiceListViewObject>(x => x.InvoiceTotal), 80).
                DefaultPosition(2000).
                DefaultVisible(true).
                CreateColumn();

            // The "d" format is the .NET short-date pattern, so only the date part of CreatedOn is
            // shown. GeneratedOn and ModifiedOn below use the same mask.
            GridViewAdapter.AddColumn(Resources.SalesInvoiceGridbuilderCreatedOnCaption, Utilities.GetMemberName<SalesInvoiceListViewObject>(x => x.CreatedOn), 120).
                DefaultPosition(2010).
                Mask(CYRETIXMaskType.DateTime, @"d").
                DefaultVisible(true).
                CreateColumn();

            GridViewAdapter.AddColumn(Resources.SalesInvoiceGridbuilderCreatedByCaption, Utilities.GetMemberName<SalesInvoiceListViewObject>(x => x.CreatedBy), 120).
                DefaultPosition(2020).
                DefaultVisible(false).
                CreateColumn();

            GridViewAdapter.AddColumn(Resources.SalesInvoiceGridbuilderAuthorisedByCaption, Utilities.GetMemberName<SalesInvoiceListViewObject>(x => x.AuthorisedBy), 120).
                DefaultPosition(2030).
                DefaultVisible(false).
                CreateColumn();

            // Hidden by default, unlike CreatedOn, although it uses the same short-date mask.
            GridViewAdapter.AddColumn(Resources.SalesInvoiceGridbuilderGeneratedOnCaption, Utilities.GetMemberName<SalesInvoiceListViewObject>(x => x.GeneratedOn), 120).
                DefaultPosition(2040).
                Mask(CYRETIXMaskType.DateTime, @"d").
                DefaultVisible(false).
                CreateColumn();

            GridViewAdapter.AddColumn(Resources.SalesInvoiceGridbuilderModifiedOnCaption, Utilities.GetMemberName<SalesInvoiceListViewObject>(x => x.ModifiedOn), 120).
                DefaultPosition(2050).
                Mask(CYRETIXMaskType.DateTime, @"d").
                DefaultVisible(false).
                CreateColumn();

            GridViewAdapter.AddColumn(Resources.SalesInvoiceGridbuilderModifiedByCaption, Utilities.GetMemberName<SalesInvoiceListViewObject>(x => x.ModifiedBy), 120).
                DefaultPosition(2060).
                DefaultVisible(false).
                CreateColumn();

            // Currency sits last by position (2070) yet is visible by default, so in the default
            // view it appears to the right of the totals and created-on date.
            GridViewAdapter.AddColumn(Resources.SalesInvoiceGridbuilderCurrencyCaption, Utilities.GetMemberName<SalesInvoiceListViewObject>(x => x.Currency), 120).
                DefaultPosition(2070).
                DefaultVisible(true).
                CreateColumn();
        }

        /// <summary>
        /// Sets grid-wide switches only. Column-level choices such as visibility and masks stay in
        /// ConfigureColumns.
        /// </summary>
        protected override void ConfigureGridSettings()
        {
            // Only one invoice row can be selected at a time, so any action started from the
            // context menu works on a single invoice.
            GridViewAdapter.AllowMultipleRowSelect = false;
            GridViewAdapter.ShowBorder = false;
            // The whole grid is read-only, so no column here needs its own ReadOnly flag, unlike
            // in the editor grid.
            GridViewAdapter.ReadOnly = true;
            GridViewAdapter.AllowBestFitOptions = false;
            // Users may show, hide and reorder columns, and AllowCustomisationSaving keeps those
            // changes. This is why most columns start hidden rather than being left out.
            GridViewAdapter.AllowColumnCustomisation = true;
            GridViewAdapter.AllowSort = true;
            GridViewAdapter.AllowCustomisationSaving = true;
            // The menu is named by a string URI, not by a typed reference, so the compiler can't
            // catch a mismatch in this name.
            GridViewAdapter.ContextMenuUri = @"contextMenu://SalesInvoiceListContextMenu";
        }
    }
}
