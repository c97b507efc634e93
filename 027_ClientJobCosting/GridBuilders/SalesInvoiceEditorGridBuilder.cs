/*
 * Builds the editable grid of sales invoice lines, where a user can tick lines to include and edit
 * their descriptions. The constructor keeps an event aggregator, which is later passed to the
 * checkbox editor of the Include column. ConfigureColumns adds six columns bound by literal field
 * names. Four of them are read-only per column, so only Include and InvoiceDescription can be
 * edited. ConfigureGridSettings leaves the grid editable but turns off customisation, filtering
 * and grouping.
 */
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using DevExpress.Utils;
using CYRETIX.Sequoia.Client.JobCosting.Properties;
using CYRETIX.Sequoia.Client.JobCosting.DataModel;
using CYRETIX.Common;
using CYRETIX.Sequoia.Client.JobCosting.Events;
using CYRETIX.Sequoia.Client.JobCosting.GridBuilders.Repositories;
using Microsoft.Practices.Composite.Events;

namespace CYRETIX.Sequoia.Client.JobCosting.GridBuilders
{
    public class SalesInvoiceEditorGridBuilder : SequoiaEntityGridBuilderBase
    {
        /// <summary>
        /// Held only so it can be passed to the Include column's checkbox repository, which is
        /// created when the columns are configured.
        /// </summary>
        private readonly IEventAggregator m_EventAggregator;

        /// <summary>
        /// The aggregator is stored as given. ConfigureColumns is the only place it is read.
        /// </summary>
        public SalesInvoiceEditorGridBuilder(IEventAggregator eventAggregator)
        {
            m_EventAggregator = eventAggregator;
        }

        protected override void ConfigureColumns()
        {
            // The field names here are literal strings, such as "Include", so they must match the
            // row object's property names by hand. The check editor is built with the aggregator
            // and typed by SalesInvoiceCheckChangedEvent, which ties this column to that event
            // type.
            GridViewAdapter.AddColumn(Resources.SalesInvoiceEditorGridBuilderIncludeColumnCaption, "Include", 60).
                DefaultPosition(100).
                DefaultVisible(true).
                Repository(new CheckEditRepository<SalesInvoiceCheckChangedEvent>(m_EventAggregator)).
                CreateColumn();

            // The regex allows any 0 to 50 characters and no line breaks, because '.' does not
            // match a newline. An empty description passes, but a 51-character one does not match.
            GridViewAdapter.AddColumn(Resources.SalesInvoiceEditorGridBuilderInvoiceDescriptionColumnCaption, "InvoiceDescription", 300).
                DefaultPosition(200).
                DefaultVisible(true).
                Mask(CYRETIXMaskType.RegEx, @"^.{0,50}$").
                CreateColumn();

            // Read-only at column level, which overrides the grid-wide ReadOnly = false set in
            // ConfigureGridSettings.
            GridViewAdapter.AddColumn(Resources.SalesInvoiceEditorGridBuilderCurrencyColumnCaption, "CurrencyCode", 100).
                DefaultPosition(500).
                DefaultVisible(true).
                ReadOnly(true).
                SetHorizontalAlignment(HorzAlignment.Center).
                SetCaptionAlignment(HorzAlignment.Center).
                CreateColumn();

            // Only the caption is set to Far (right in left-to-right layouts). The cell alignment
            // is left at the column's default.
            GridViewAdapter.AddColumn(Resources.SalesInvoiceEditorGridBuilderNetAmountColumnCaption, "NetAmount", 100).
                DefaultPosition(600).
                DefaultVisible(true).
                SetCaptionAlignment(HorzAlignment.Far).
                ReadOnly(true).
                CreateColumn();

            GridViewAdapter.AddColumn(Resources.SalesInvoiceEditorGridBuilderVatCodeColumnCaption, "VatCode", 100).
                DefaultPosition(700).
                DefaultVisible(true).
                ReadOnly(true).
                SetHorizontalAlignment(HorzAlignment.Center).
                SetCaptionAlignment(HorzAlignment.Center).
                CreateColumn();

            GridViewAdapter.AddColumn(Resources.SalesInvoiceEditorGridBuilderVatColumnCaption, "VatAmount", 100).
                DefaultPosition(800).
                DefaultVisible(true).
                SetCaptionAlignment(HorzAlignment.Far).
                ReadOnly(true).
                CreateColumn();
        }

        protected override void ConfigureGridSettings()
        {
            GridViewAdapter.AllowMultipleRowSelect = false;
            GridViewAdapter.ShowBorder = false;
            // Editing is allowed grid-wide, but ReadOnly(true) on currency, net, VAT code and VAT
            // limits edits to the Include and InvoiceDescription columns.
            GridViewAdapter.ReadOnly = false;
            GridViewAdapter.AllowBestFitOptions = true;
            // Column customisation, filtering and grouping are off, so the six columns keep the
            // fixed layout defined above.
            GridViewAdapter.AllowColumnCustomisation = false;
            GridViewAdapter.AllowColumnFiltering = false;
            GridViewAdapter.AllowFilterEditing = false;
            GridViewAdapter.AllowGroupBy = false;
            GridViewAdapter.ShowRecordIndicator = false;
            GridViewAdapter.AllowFocusedCellSelection = true;
        }
    }
}
