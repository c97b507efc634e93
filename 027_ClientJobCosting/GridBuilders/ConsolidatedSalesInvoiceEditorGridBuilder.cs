/*
 * Sets up the editable grid for consolidating sales invoices, with eight columns: include flag,
 * job and other references, description, currency, net amount, VAT code and VAT amount. The grid
 * as a whole is not read-only, but six columns lock themselves, which leaves only Include and
 * InvoiceDescription open to input. The IEventAggregator passed to the constructor is kept in a
 * field and handed to the Include column's check editor, together with the
 * SalesInvoiceCheckChangedEvent type.
 */
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using CYRETIX.Sequoia.Client.JobCosting.GridBuilders.Repositories;
using CYRETIX.Sequoia.Client.JobCosting.Events;
using DevExpress.Utils;
using Microsoft.Practices.Composite.Events;
using PublicResources = CYRETIX.Sequoia.Client.JobCosting.Properties.Resources;

namespace CYRETIX.Sequoia.Client.JobCosting.GridBuilders
{
    public class ConsolidatedSalesInvoiceEditorGridBuilder : SequoiaEntityGridBuilderBase
    {
        #region Constructors (1) 

        /// <summary>
        /// The aggregator is stored as given, with no null check, and is read only when
        /// ConfigureColumns builds the Include column.
        /// </summary>
        public ConsolidatedSalesInvoiceEditorGridBuilder(IEventAggregator eventAggregator)
        {
            m_EventAggregator = eventAggregator;
        }

        #endregion Constructors 

        #region Protected Methods (2) 

        /// <summary>
        /// Unlike the entity list grids, the field names here are string literals. They must match
        /// the bound row properties exactly, and a renamed property would not be caught by the
        /// compiler.
        /// </summary>
        protected override void ConfigureColumns()
        {
            this.GridViewAdapter
                .AddColumn(
                    PublicResources.SalesInvoiceEditorGridBuilderIncludeColumnCaption,
                    "Include",
                    60)
                .DefaultPosition(100)
                .DefaultVisible(true)
                .AllowSort(false)
                .Repository(new CheckEditRepository<SalesInvoiceCheckChangedEvent>(m_EventAggregator))
                .CreateColumn();

            this.GridViewAdapter
                .AddColumn(
                    PublicResources.SalesInvoiceEditorGridBuilderJobReferenceColumnCaption,
                    "JobReference",
                    150)
                .DefaultPosition(200)
                .DefaultVisible(true)
                .ReadOnly(true)
                .CreateColumn();

            this.GridViewAdapter
                .AddColumn(
                    PublicResources.SalesInvoiceEditorGridBuilderOtherReferenceColumnCaption,
                    "OtherReference",
                    150)
                .DefaultPosition(300)
                .DefaultVisible(true)
                .ReadOnly(true)
                .CreateColumn();

            this.GridViewAdapter
                .AddColumn(
                    PublicResources.SalesInvoiceEditorGridBuilderInvoiceDescriptionColumnCaption,
                    "InvoiceDescription",
                    300)
                .DefaultPosition(400)
                .DefaultVisible(true)
                .Mask(CYRETIXMaskType.RegEx, @"^.{0,50}$")
                .CreateColumn();

            this.GridViewAdapter
                .AddColumn(
                    PublicResources.SalesInvoiceEditorGridBuilderCurrencyColumnCaption,
                    "CurrencyCode",
                    75)
                .DefaultPosition(500)
                .DefaultVisible(true)
                .ReadOnly(true)
                .SetHorizontalAlignment(HorzAlignment.Center)
                .SetCaptionAlignment(HorzAlignment.Center)
                .CreateColumn();

            this.GridViewAdapter
                .AddColumn(
                    PublicResources.SalesInvoiceEditorGridBuilderNetAmountColumnCaption,
                    "NetAmount",
                    100)
                .DefaultPosition(600)
                .DefaultVisible(true)
                .SetCaptionAlignment(HorzAlignment.Far)
                .ReadOnly(true)
                .CreateColumn();

            this.GridViewAdapter
                .AddColumn(
                    PublicResources.SalesInvoiceEditorGridBuilderVatCodeColumnCaption,
                    "VatCode",
                    100)
                .DefaultPosition(700)
                .DefaultVisible(true)
                .ReadOnly(true)
                .SetHorizontalAlignment(HorzAlignment.Center)
                .SetCaptionAlignment(HorzAlignment.Center)
                .CreateColumn();

            this.GridViewAdapter
                .AddColumn(
                    PublicResources.SalesInvoiceEditorGridBuilderVatColumnCaption,
                    "VatAmount",
                    75)
                .DefaultPosition(800)
                .DefaultVisible(true)
                .SetCaptionAlignment(HorzAlignment.Far)
                .ReadOnly(true)
                .CreateColumn();
        }

        protected override void ConfigureGridSettings()
        {
            base.GridViewAdapter.AllowMultipleRowSelect = false;
            base.GridViewAdapter.ShowBorder = false;

            // ReadOnly must stay false at grid level for the Include and InvoiceDescription cells
            // to take input, because those two columns set no ReadOnly of their own. The other six
            // columns are locked individually.
            base.GridViewAdapter.ReadOnly = false;
            base.GridViewAdapter.AllowBestFitOptions = true;
            base.GridViewAdapter.AllowColumnCustomisation = true;
            base.GridViewAdapter.AllowColumnFiltering = true;
            base.GridViewAdapter.AllowFilterEditing = false;
            base.GridViewAdapter.ShowRecordIndicator = false;
            base.GridViewAdapter.AllowFocusedCellSelection = true;
        }

        #endregion Protected Methods 

        #region Private Fields (1) 

        private readonly IEventAggregator m_EventAggregator;

        #endregion Private Fields 
    }
}
