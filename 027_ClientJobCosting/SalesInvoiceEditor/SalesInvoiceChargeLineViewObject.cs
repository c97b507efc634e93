namespace CYRETIX.Sequoia.Client.JobCosting.SalesInvoiceEditor
{
    using Common.AopPatterns.Common;
    using Common.Domain.Entities.JobCosting;
    using Common.Domain.Entities.Lookup;
    using System.ComponentModel;
    using System.Linq;

    /// <summary>
    /// Wrapper class to handle the ViewModel properties to enable context sensitivity.
    /// </summary>
    public class SalesInvoiceChargeLineViewObject : INotifyPropertyChanged, IHasDirtyData
    {
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The ChargeLine that is being wrapped.
        /// </summary>
        public IChargeLine WrappedChargeLine { get; set; }

        #region Display Properties

        public bool IsDirty { get; set; }

        /// <summary>
        /// Indicates whether or not this sale should be added to the Sales Invoice.
        /// </summary>
        private bool m_Include;
        public bool Include
        {
            get
            {
                return m_Include;
            }
            set
            {
                m_Include = value;
                OnPropertyChanged("Include");
            }
        }

        /// <summary>
        /// The description of the Sale that will be displayed on the sales invoice.
        /// </summary>
        public string InvoiceDescription
        {
            get
            {
                return WrappedChargeLine.Sale.SalesInvoiceChargeDescription;
            }
            set
            {
                WrappedChargeLine.Sale.SalesInvoiceChargeDescription = value;
                OnPropertyChanged("InvoiceDescription");
            }
        }

        /// <summary>
        /// Currency Code in which the Net and Vat Amounts are displayed.
        /// </summary>
        private string m_CurrencyCode;
        public string CurrencyCode
        {
            get
            {
                return m_CurrencyCode;
            }
            set
            {
                if (value == m_CurrencyCode) return;
                m_CurrencyCode = value;
                OnPropertyChanged("CurrencyCode");
            }
        }

        private decimal m_NetAmount;
        public decimal NetAmount
        {
            get
            {
                return m_NetAmount;
            }
            set
            {
                if (value == m_NetAmount) return;
                m_NetAmount = value;
                OnPropertyChanged("NetAmount");
            }
        }

        private string m_VatCode;
        public string VatCode
        {
            get
            {
                return m_VatCode;
            }
            set
            {
                if (value == m_VatCode) return;
                m_VatCode = value;
                OnPropertyChanged("VatCode");
            }
        }

        private decimal? m_VatAmount;
        public decimal VatAmount
        {
            get
            {
                return m_VatAmount ?? decimal.Zero;
            }
            set
            {
                m_VatAmount = value;
                OnPropertyChanged("VatAmount");
            }
        }

        /// <summary>
        /// True if the vat rate is null - used for validation.
        /// </summary>
        public bool NullVatRate { get; set; }

        #endregion

        public string JobReference
        {
            get
            {
                return WrappedChargeLine.JobReference;
            }
        }

        public string OtherReference
        {
            get
            {
                return WrappedChargeLine.OtherReference;
            }
        }

        #region Constructor

        /// <summary>
        /// Constructor for the SalesInvoiceChargeLineViewObject object.
        /// </summary>
        /// <param name="chargeLine">The sale that is to be wrapped.</param>
        /// <param name="vatCode">The VAT Rate Group that belongs to the charge line.</param>
        public SalesInvoiceChargeLineViewObject(IChargeLine chargeLine, IVatCode vatCode)
        {
            WrapChargeLine(chargeLine, vatCode);
        }

        #endregion

        /// <summary>
        /// Wraps the charge line into the display for this UI invoice object.
        /// </summary>
        /// <param name="chargeLine">The charge line to display.</param>
        /// <param name="vatCode">The VAT Rate Group associated with the charge line.</param>
        private void WrapChargeLine(IChargeLine chargeLine, IVatCode vatCode)
        {
            WrappedChargeLine = chargeLine;

            if (!string.IsNullOrEmpty(chargeLine.Sale.SalesInvoiceChargeDescription))
            {
                InvoiceDescription = chargeLine.Sale.SalesInvoiceChargeDescription;
            }
            else
            {
                InvoiceDescription = !string.IsNullOrEmpty(chargeLine.ChargeCode.InvoiceDescription)
                    ? chargeLine.ChargeCode.InvoiceDescription
                    : chargeLine.ChargeCode.Description;
            }

            // Always display in GBP.
            CurrencyCode = "GBP";

            if (chargeLine.Sale.SaleInGbp != null)
            {
                NetAmount = chargeLine.Sale.SaleInGbp.Value;
            }

            VatCode = chargeLine.Sale.VatCode.Code;

            // Check if there is a Sale Value, if not, assume 0.
            if (chargeLine.Sale.SaleInGbp == null ||
                chargeLine.Sale.SaleInGbp == 0)
            {
                VatAmount = 0;
                return;
            }

            // Agreed sales are the only ones to have the Vat Amount alone set, so this value can be used directly.
            var statusId = chargeLine.Sale?.SaleStatus?.Id.ToString().ToUpperInvariant();
            if (statusId == "D963EEC6-3BA2-4584-AAB9-93B63A4D78C1" || // Agreed Sale
                statusId == "8862EC83-4A1E-43E7-92F3-88B98E59DA9E")   // Approved Sale
            {
                VatAmount = chargeLine.Sale.VatAmount ?? 0;
                return;
            }

            
            // Find the applicable VAT rate, or default to 0
            var vatCodeRate = vatCode?.VatCodeRates.FirstOrDefault(x => x.ValidFrom.Date <= System.DateTime.Now.Date && 
                                                                  (!x.ValidTo.HasValue || x.ValidTo.Value.Date >= System.DateTime.Now.Date));

            NullVatRate = vatCodeRate == null;

            // Calculate the Vat due in GBP.
            VatAmount = vatCodeRate != null && vatCodeRate.Rate != decimal.Zero
                ? System.Math.Round(chargeLine.Sale.SaleInGbp.Value*(vatCodeRate.Rate/100), 2,
                    System.MidpointRounding.AwayFromZero)
                : decimal.Zero;

            // Make sure the Charge line itself has the right VAT amount set.
            WrappedChargeLine.Sale.VatAmount = VatAmount;
        }

        private void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
            IsDirty = true;
        }
    }
}
