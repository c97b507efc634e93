/*
 * Wraps an ISalesInvoice for a data-bound editor. Most properties read and write straight through
 * to the wrapped entity, while the display codes, ids and terms text live in fields on this class.
 * The constructor builds one SalesInvoiceChargeLineViewObject per charge line, decides which of
 * them start included, and then sums the included lines into the net, VAT and total amounts.
 * Setting TermsOfPayment matches the text against AvailableTerms and loads the matching lookup
 * through the lookup service, so AvailableTerms must be filled before a non-empty term is
 * assigned. UpdateSelectedSales copies the included lines back onto the entity, and Validate joins
 * the entity's own rules with a check for lines whose VAT rate could not be found.
 */
namespace CYRETIX.Sequoia.Client.JobCosting.SalesInvoiceEditor
{
    using CYRETIX.Common;
    using CYRETIX.Common.Winforms;
    using Common.Domain.Entities.JobCosting;
    using Common.Domain.Entities.Lookup;
    using Common.Domain.Events;
    using Common.Domain.Validation;
    using Common.Domain.Validation.OnDemand;
    using Infrastructure.CustomObjects;
    using Properties;
    using Service.Contracts.Lookup;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;

    /// <summary>
    /// Provides a wrapper for a SalesInvoice object so that errors and status can be 
    /// managed in a UI independent fashion.
    /// </summary>
    public class SalesInvoiceViewObject : INotifyPropertyChanged
    {
        #region Members

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Fetches the account lookup in SetInvoiceeDetails and the terms-of-payment lookup in
        /// OnTermsOfPaymentSet, each by an "Id = '...'" query string.
        /// </summary>
        private readonly ISequoiaEntityLookupService m_LookupService;
        /// <summary>
        /// Display codes for the invoicee country and the currency are kept apart from the
        /// InvoiceeCountry and Currency lookups on the entity, so setting a code does not change
        /// the lookup that the matching description is read from.
        /// </summary>
        private string m_InvoiceeCountryCodeDisplay;
        private string m_CurrencyCodeDisplay;
        /// <summary>
        /// These ids raise change notifications, but nothing in this class copies them onto the
        /// wrapped entity.
        /// </summary>
        private Guid m_InvoiceeCountryId;
        private Guid m_CurrencyId;
        /// <summary>
        /// The list that TermsOfPayment text is matched against. Assigning it through the property
        /// also rebuilds TermDescriptions.
        /// </summary>
        private IList<TermsOfPaymentViewObject> m_AvailableTerms;
        private string m_TermsOfPayment;

        /// <summary>
        /// The VAT codes handed to the constructor. Each charge line is matched to one of them by
        /// its Code string to find the rate used for its VAT amount.
        /// </summary>
        private IList<IVatCode> m_VatCodes;

        #endregion

        #region Properties

        /// <summary>
        /// Set from the constructor argument. The pass-through properties below read and write it
        /// directly, so replacing it switches all of them to the new invoice without raising any
        /// change notification.
        /// </summary>
        public ISalesInvoice WrappedEntity { get; set; }

        /// <summary>
        /// Gets / Sets whether or not the wrapped entity is valid.
        /// </summary>
        public bool? IsValid { get; set; }

        /// <summary>
        /// Gets / Sets whether or not the wrapped entity has been validated.
        /// </summary>
        public bool IsValidated { get; set; }

        /// <summary>
        /// Filled by Validate from the entity's rules and DoCustomValidation. When IsValidated is
        /// true, Validate returns this list as it stands.
        /// </summary>
        public IList<IValidationError> ValidationErrors { get; set; }

        /// <summary>
        /// OnPropertyChanged sets this on every notified change, including the total amounts set by
        /// the constructor and the fields filled by SetInvoiceeDetails. This class never sets it
        /// back to false.
        /// </summary>
        public bool IsDirty { get; set; }

        #region General Information

        public IAccountLookup Invoicee
        {
            get
            {
                return WrappedEntity.Invoicee;
            }
            set
            {
                WrappedEntity.Invoicee = value;
                OnPropertyChanged("Invoicee");
            }
        }

        public string InvoiceeName 
        { 
            get 
            {
                return WrappedEntity.InvoiceeName;
            }
            set
            {
                WrappedEntity.InvoiceeName = value;
                OnPropertyChanged("InvoiceeName");
            }
        }

        public string InvoiceeAddress1 
        {
            get
            {
                return WrappedEntity.InvoiceeLine1;
            }
            set
            {
                WrappedEntity.InvoiceeLine1 = value;
                OnPropertyChanged("InvoiceeAddress1");
            }
        }

        public string InvoiceeAddress2 
        {
            get
            {
                return WrappedEntity.InvoiceeLine2;
            }
            set
            {
                WrappedEntity.InvoiceeLine2 = value;
                OnPropertyChanged("InvoiceeAddress2");
            }
        }

        public string InvoiceeAddress3 
        {
            get
            {
                return WrappedEntity.InvoiceeLine3;
            }
            set
            {
                WrappedEntity.InvoiceeLine3 = value;
                OnPropertyChanged("InvoiceeAddress3");
            }
        }

        public string InvoiceeCity 
        {
            get
            {
                return WrappedEntity.InvoiceeCity;
            }
            set
            {
                WrappedEntity.InvoiceeCity = value;
                OnPropertyChanged("InvoiceeCity");
            }
        }

        public string InvoiceeState 
        {
            get
            {
                return WrappedEntity.InvoiceeState;
            }
            set
            {
                WrappedEntity.InvoiceeState = value;
                OnPropertyChanged("InvoiceeState");
            }
        }

        public string InvoiceePostCode
        {
            get
            {
                return WrappedEntity.InvoiceePostCode;
            }
            set
            {
                WrappedEntity.InvoiceePostCode = value;
                OnPropertyChanged("InvoiceePostCode");
            }
        }

        /// <summary>
        /// Unlike the other pass-through setters, this one raises no notification. A bound control
        /// sees the new country name when InvoiceeCountryCodeDisplay is next set, because that
        /// setter also announces InvoiceeCountryDescriptionDisplay.
        /// </summary>
        public ICountryLookup InvoiceeCountry
        {
            get
            {
                return WrappedEntity.InvoiceeCountry;
            }
            set
            {
                WrappedEntity.InvoiceeCountry = value;
            }
        }

        public string InvoiceeCountryCodeDisplay
        {
            get
            {
                return m_InvoiceeCountryCodeDisplay;
            }
            set
            {
                // Setting the code also announces the description property, so a bound label reads
                // the country name again from the InvoiceeCountry lookup rather than from this
                // code.
                m_InvoiceeCountryCodeDisplay = value;
                OnPropertyChanged("InvoiceeCountryCodeDisplay");
                OnPropertyChanged("InvoiceeCountryDescriptionDisplay");
            }
        }

        public string InvoiceeCountryDescriptionDisplay
        {
            get
            {
                // Returns an empty string rather than null when no country lookup is set on the
                // entity.
                if (InvoiceeCountry != null)
                {
                    return InvoiceeCountry.CountryName;
                }
                return string.Empty;
            }
        }

        public Guid InvoiceeCountryId
        {
            get
            {
                return m_InvoiceeCountryId;
            }
            set
            {
                m_InvoiceeCountryId = value;
                OnPropertyChanged("InvoiceeCountryId");
            }
        }

        public string InvoiceeVatNumber
        {
            get
            {
                return WrappedEntity.InvoiceeVatNumber;
            }
            set
            {
                WrappedEntity.InvoiceeVatNumber = value;
                OnPropertyChanged("InvoiceeVatNumber");
            }
        }

        public string InvoiceNumber
        {
            get
            {
                return WrappedEntity.InvoiceNumber;
            }
            set
            {
                WrappedEntity.InvoiceNumber = value;
                OnPropertyChanged("InvoiceNumber");
            }
        }

        public string AccountCode
        {
            get
            {
                return WrappedEntity.AccountCode;
            }
            set
            {
                WrappedEntity.AccountCode = value;
                OnPropertyChanged("AccountCode");
            }
        }
        
        public string Reference 
        {
            get
            {
                return WrappedEntity.Reference;
            }
            set
            {
                WrappedEntity.Reference = value;
                OnPropertyChanged("Reference");
            }
        }

        public DateTime TaxDate
        {
            get
            {
                return WrappedEntity.TaxDate;
            }
            set
            {
                WrappedEntity.TaxDate = value;
                OnPropertyChanged("TaxDate");
            }
        }

        /// <summary>
        /// Read-only. In SetupSaleChargeLines it decides whether lines are ordered by job reference
        /// and which of them start included.
        /// </summary>
        public bool IsConsolidated
        {
            get
            {
                return WrappedEntity.IsConsolidated;
            }
        }
        #endregion

        #region Amount

        public string OtherInformation 
        {
            get
            {
                return WrappedEntity.OtherInformation;
            }
            set
            {
                WrappedEntity.OtherInformation = value;
                OnPropertyChanged("OtherInformation");
            }
        }
        
        public decimal NetAmount 
        {
            get
            {
                return WrappedEntity.NetAmount;
            }
            set
            {
                // CalculateInvoiceTotals sets this to the sum of the included lines' net amounts,
                // but a caller may also assign it directly.
                WrappedEntity.NetAmount = value;
                OnPropertyChanged("NetAmount");
            }
        }
        
        public decimal VatAmount 
        {
            get
            {
                return WrappedEntity.VatAmount;
            }
            set
            {
                WrappedEntity.VatAmount = value;
                OnPropertyChanged("VatAmount");
            }
        }

        public decimal InvoiceTotal
        {
            get
            {
                return WrappedEntity.InvoiceTotal;
            }
            set
            {
                // Stored on the entity. CalculateInvoiceTotals sets it to NetAmount + VatAmount.
                WrappedEntity.InvoiceTotal = value;
                OnPropertyChanged("InvoiceTotal");
            }
        }
        #endregion

        #region Sales

        /// <summary>
        /// Holds one view object per charge line. The Include flag on each line decides whether
        /// UpdateSelectedSales puts that line on the invoice and whether CalculateInvoiceTotals
        /// counts it.
        /// </summary>
        public BindingList<SalesInvoiceChargeLineViewObject> Sales { get; set; }

        #endregion

        #region Payment Terms

        /// <summary>
        /// Available Payment Terms.
        /// </summary>
        public IList<TermsOfPaymentViewObject> AvailableTerms
        {
            get
            {
                return m_AvailableTerms;
            }
            set
            {
                m_AvailableTerms = value;
                // Each term's PaymentTerm text becomes one TermDescriptions entry, in the same
                // order, for binding to a list of choices.
                TermDescriptions = m_AvailableTerms.Select(x => x.PaymentTerm).ToList();
            }
        }

        public IList<string> TermDescriptions { get; set; }

        /// <summary>
        /// Term of Payment Description of associated Sales Invoice.
        /// </summary>
        public string TermsOfPayment
        {
            get
            {
                return m_TermsOfPayment;
            }
            set
            {
                // The field is stored before OnTermsOfPaymentSet runs, because that method reads
                // m_TermsOfPayment to find the matching lookup.
                m_TermsOfPayment = value;
                OnTermsOfPaymentSet();
                OnPropertyChanged("TermsOfPayment");
            }
        }

        #endregion

        #region Additional Information

        /// <summary>
        /// Fixed when the object is constructed. A later change to the entity's status does not
        /// update it.
        /// </summary>
        public string SalesInvoiceStatus { get; }

        public ICurrencyLookup Currency
        {
            get
            {
                return WrappedEntity.Currency;
            }
            set
            {
                WrappedEntity.Currency = value;
                OnPropertyChanged("Currency");
            }
        }

        public string CurrencyCodeDisplay
        {
            get
            {
                return m_CurrencyCodeDisplay;
            }
            set
            {
                // Like the country code, this also announces CurrencyDescriptionDisplay. The name
                // shown comes from the Currency lookup, not from this code.
                m_CurrencyCodeDisplay = value;
                OnPropertyChanged("CurrencyCodeDisplay");
                OnPropertyChanged("CurrencyDescriptionDisplay");
            }
        }

        public string CurrencyDescriptionDisplay
        {
            get
            {
                // Returns an empty string when no currency lookup is set.
                if (Currency != null)
                {
                    return Currency.Name;
                }
                return string.Empty;
            }
        }

        public Guid CurrencyId
        {
            get
            {
                return m_CurrencyId;
            }
            set
            {
                m_CurrencyId = value;
                OnPropertyChanged("CurrencyId");
            }
        }

        public decimal ExchangeRate 
        {
            get
            {
                return WrappedEntity.ExchangeRate;
            }
            set
            {
                WrappedEntity.ExchangeRate = value;
                OnPropertyChanged("ExchangeRate");
            }
        }

        #endregion

        #endregion

        #region Constructor

        public SalesInvoiceViewObject(ISalesInvoice salesInvoice, IList<IVatCode> vatCodes, ISequoiaEntityLookupService lookupService )
        {
            // Both fields are stored before SetupSaleChargeLines runs, because building the lines
            // reads m_VatCodes.
            m_LookupService = lookupService;
            m_VatCodes = vatCodes;

            WrappedEntity = salesInvoice;
            // A null status means the invoice has not been created yet. Otherwise the status
            // description is trimmed, and a null description gives a null status.
            SalesInvoiceStatus = WrappedEntity.SalesInvoiceStatus == null
                ? "Awaiting Creation"  // Default to Awaiting Creation on new Invoices.
                : WrappedEntity.SalesInvoiceStatus.Description?.Trim();

            // Assigned to the field directly, so no notification is raised and IsDirty is not set
            // by this step.
            m_CurrencyCodeDisplay = WrappedEntity.Currency?.Code;

            // Sales has to be built before the totals are calculated, because the totals sum over
            // it.
            SetupSaleChargeLines(salesInvoice.ChargeLines);

            CalculateInvoiceTotals();
        }

        /// <summary>
        /// Only included lines count. For example, included lines with net 100 and 50.50 and VAT 20
        /// and 10.10, plus an excluded line with net 30, give NetAmount 150.50, VatAmount 30.10 and
        /// InvoiceTotal 180.60. Each assignment raises a notification and sets IsDirty.
        /// </summary>
        private void CalculateInvoiceTotals()
        {
            NetAmount = Sales.Where(x => x.Include).Sum(x => x.NetAmount);
            VatAmount = Sales.Where(x => x.Include).Sum(x => x.VatAmount);
            
            // Invoice total amount will always be in GBP
            InvoiceTotal = NetAmount + VatAmount;
        }

        /// <summary>
        /// A null or empty text clears the entity's terms. Otherwise the first entry in
        /// AvailableTerms whose text matches, ignoring case, supplies the Id used to load the
        /// IJobCostingTermsOfPaymentLookup. When nothing matches, the entity's terms are set to
        /// null.
        /// </summary>
        private void OnTermsOfPaymentSet()
        {
            if (string.IsNullOrEmpty(m_TermsOfPayment))
            {
                WrappedEntity.TermsOfPayment = null;
                return;
            }

            // The match ignores case under the invariant culture, so "net 30" selects an entry
            // named "Net 30".
            var selectedTermsOfPayment = AvailableTerms.FirstOrDefault(x => x.PaymentTerm.Equals(m_TermsOfPayment, StringComparison.InvariantCultureIgnoreCase));
            WrappedEntity.TermsOfPayment = selectedTermsOfPayment != null ? m_LookupService.GetSingleLookup<IJobCostingTermsOfPaymentLookup>(string.Format("Id = '{0}'",selectedTermsOfPayment.WrappedTermsOrPayment.Id)) : null;
        }

        private void SetupSaleChargeLines(IList<IChargeLine> chargeLines)
        {
            // Replaces any existing list, so bindings that hold the old Sales instance no longer
            // see these lines.
            Sales = new BindingList<SalesInvoiceChargeLineViewObject>();
            // True when no line's sale belongs to an invoice yet. All() is also true for an empty
            // list, but then there are no lines to include anyway.
            var allSalesInvoicesAreEmpty = chargeLines.All(x => x.Sale.SalesInvoiceIdentifier == null);
            // Consolidated invoices list their lines by JobReference, and all others by
            // DisplayOrder.
            var chargeLinesToOrder = IsConsolidated ? chargeLines.OrderBy(x => x.JobReference) : chargeLines.OrderBy(x => x.DisplayOrder);
            foreach(var chargeLine in chargeLinesToOrder)
            {
                // A missing match is passed on as null. The line view then finds no rate and sets
                // NullVatRate, which DoCustomValidation reports, unless it has already returned
                // early for a zero or missing sale value or for one of the sale statuses it treats
                // separately.
                var taxRate = m_VatCodes.FirstOrDefault(x => x.Code == chargeLine.Sale.VatCode.Code);
                var viewObject = new SalesInvoiceChargeLineViewObject(chargeLine, taxRate);
                Sales.Add(viewObject);

                // On a consolidated invoice, only sales already on the invoice are included.
                if (IsConsolidated)
                {
                    if (chargeLine.Sale.SalesInvoiceIdentifier != null)
                    {
                        viewObject.Include = true;
                    }
                    // Skips the non-consolidated rule below, so on a consolidated invoice lines
                    // without an invoice identifier stay excluded.
                    continue;
                }

                // If no sales invoices exist yet, check the box for the user.
                if (allSalesInvoicesAreEmpty || chargeLine.Sale.SalesInvoiceIdentifier != null)
                {
                   // For example, if none of three lines has an invoice identifier, all three are
                   // included. If one of them has an identifier, only that line starts included.
                   viewObject.Include = true;
                }
            }
        }

        /// <summary>
        /// A null account clears every invoicee field, the account code and the terms. The empty
        /// terms text then clears the entity's terms through OnTermsOfPaymentSet. If the account is
        /// given but the defaults are null, the account code and terms keep their current values.
        /// </summary>
        public void SetInvoiceeDetails(IAccountCustomObject accountCustomObject, ICrmJobCostingDefault jobCostingDefaults)
        {
            if (accountCustomObject == null)
            {
                Invoicee = null;
                InvoiceeVatNumber = string.Empty;
                InvoiceeName = string.Empty;
                InvoiceeAddress1 = string.Empty;
                InvoiceeAddress2 = string.Empty;
                InvoiceeAddress3 = string.Empty;
                InvoiceeCity = string.Empty;
                InvoiceeState = string.Empty;
                InvoiceePostCode = string.Empty;
                InvoiceeCountryCodeDisplay = string.Empty;

                AccountCode = string.Empty;

                TermsOfPayment = string.Empty;
                return;
            }


            // The account lookup is loaded again by the account's Id. The name, VAT number and
            // address fields are copied from the custom object and its address view object.
            Invoicee = m_LookupService.GetSingleLookup<IAccountLookup>(string.Format("Id = '{0}'", accountCustomObject.Account.Id));
            InvoiceeName = accountCustomObject.Account.Name;
            // The invoicee VAT number is taken from the account's Eori value.
            InvoiceeVatNumber = accountCustomObject.Account.Eori;
            var address = accountCustomObject.AccountAddressViewObject.AccountAddress;
            InvoiceeAddress1 = address.Street1;
            InvoiceeAddress2 = address.Street2;
            InvoiceeAddress3 = address.Street3;
            InvoiceeCity = address.City;
            InvoiceeState = address.State;
            InvoiceePostCode = address.PostCode;
            // Only the display code is set here. The InvoiceeCountry lookup on the entity is left
            // unchanged.
            InvoiceeCountryCodeDisplay = address.CountryCode;

            // Setup Job Costing Defaults, if available.
            if (jobCostingDefaults != null)
            {
                // The account code is applied whenever defaults exist, even when their terms are
                // invalid or missing.
                AccountCode = jobCostingDefaults.AccountCode;
                // Populate the Terms of Payment only if the default terms are currently valid.
                if (jobCostingDefaults.GeneralSalesTerms != null && DetermineValidPaymentTerms(jobCostingDefaults.GeneralSalesTerms))
                {
                    // Assigned through the property, so the entity's terms lookup is also
                    // resolved. This only finds a match if AvailableTerms already holds this term.
                    TermsOfPayment = jobCostingDefaults.GeneralSalesTerms.PaymentTerm;
                }
            }
        }

        /// <summary>
        /// Ensures that Terms of Payment is only populated if there is a valid one.
        /// </summary>
        /// <param name="termsOfPayment">The terms of the payment to check validity.</param>
        /// <returns>True if there are valid terms, false otherwise</returns>
        private bool DetermineValidPaymentTerms(ITermsOfPayment termsOfPayment)
        {
            // The terms are valid when ValidFrom is on or before today and ValidTo is either
            // absent or falls on or after both ValidFrom and today. Only the date part is
            // compared, so a term ending today is still valid today.
            if (termsOfPayment.ValidFrom.Date <= DateTime.Now.Date)
            {
                if (termsOfPayment.ValidTo.HasValue)
                {
                    // Check if ValidTo is BEFORE ValidFrom, which can happen, in which case the terms are not valid.
                    if (termsOfPayment.ValidTo.Value.Date < termsOfPayment.ValidFrom.Date)
                    {
                        return false;
                    }

                    return termsOfPayment.ValidTo.Value.Date >= DateTime.Now.Date;
                }
                return true;
            }
            return false;
        }

        #endregion

        #region Methods

        protected virtual void OnPropertyChanged(string propertyName)
        {
            // IsDirty is set before the handlers run, so any handler that reads it sees true.
            IsDirty = true;
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Updates the wrapped entity with selected sales.
        /// </summary>
        public void UpdateSelectedSales()
        {
            // The entity's charge lines are replaced with a new list holding the included lines in
            // the order of Sales. Lines left out are dropped from the entity.
            WrappedEntity.ChargeLines = new List<IChargeLine>();
            foreach (var sale in Sales)
            {
                if (sale.Include)
                {
                    WrappedEntity.ChargeLines.Add(sale.WrappedChargeLine);
                }
            }
        }

        
        /// <summary>
        /// Performs Validation on the Sales Invoice and sets the IsValid property accordingly.
        /// </summary>
        /// <param name="context">The Validation Context.</param>
        /// <param name="uiContext">An optional Context from the UI thread.</param>
        /// <returns>A list of validation errors.</returns>
        public IList<IValidationError> Validate(ValidationContext context, ISynchronizeInvoke uiContext)
        {
            // This class never sets IsValidated, so this cached path depends on a caller setting
            // it.
            if (IsValidated)
            {
                return ValidationErrors;
            }

            // ToList gives a list that DoCustomValidation can add to.
            ValidationErrors = WrappedEntity.Validate(context).ToList();
            DoCustomValidation();

            // IsValid is true only when neither the entity rules nor the custom check produced an
            // error.
            IsValid = !ValidationErrors.Any();

            // The IsValid notification is raised directly rather than through OnPropertyChanged,
            // so validating does not set IsDirty.
            if (PropertyChanged != null)
            {
                if (uiContext != null)
                {
                    // When a UI sync object is supplied, the notification is sent through it with
                    // SafeInvokeAsync instead of being raised on the calling thread.
                    uiContext.SafeInvokeAsync(x => PropertyChanged.Invoke(this, new PropertyChangedEventArgs(this.GetMemberName(y => y.IsValid))));
                }
                else
                {
                    PropertyChanged.Invoke(this, new PropertyChangedEventArgs(this.GetMemberName(x => x.IsValid)));
                }
            }

            return ValidationErrors;
        }

        /// <summary>
        /// Does any custom validation on UI elements.
        /// </summary>
        private void DoCustomValidation()
        {
            if (ValidationErrors == null)
            {
                // Makes sure there is a list to add to.
                ValidationErrors = new List<IValidationError>();
            }

            // A single error is added no matter how many lines have no VAT rate.
            if (Sales.Any(x => x.NullVatRate))
            {
                ValidationErrors.Add(new ValidationError(ValidationLevel.Error, Resources.SaleVatAmountCannotCalculateRuleText, Resources.SaleVatAmountCannotCalculateRuleName));
            }
        }

        /// <summary>
        /// Each identifier removes at most the first line whose sale Id matches. Identifiers with
        /// no matching line are ignored.
        /// </summary>
        public void RemoveChargeLines(IList<IEntityIdentifier> associatedSaleIdentifiers)
        {
            foreach(var saleId in associatedSaleIdentifiers)
            {
                var viewObject = Sales.FirstOrDefault(x => x.WrappedChargeLine.Sale.Id.Equals(saleId.Id));
                if (viewObject != null)
                {
                    Sales.Remove(viewObject);
                }
            }
        }

        /// <summary>
        /// Adds the charge lines that are not already in Sales, compared by charge line Id. A line
        /// whose VAT code is not in m_VatCodes is skipped, whereas SetupSaleChargeLines adds such
        /// lines with a null rate. New lines start with Include false.
        /// </summary>
        public void UpdateChargeLines(IList<IChargeLine> availableChargeLines)
        {
            foreach (var availableChargeLine in availableChargeLines)
            {
                // If it's already in the Sales list of the Sales Invoice, do not update this charge line.
                if (Sales.Any(x => x.WrappedChargeLine.Id.Equals(availableChargeLine.Id)))
                {
                    continue;
                }

                var taxRate = m_VatCodes.FirstOrDefault(x => x.Code == availableChargeLine.Sale.VatCode.Code);
                if (taxRate != null)
                {
                    var viewObject = new SalesInvoiceChargeLineViewObject(availableChargeLine, taxRate);
                    Sales.Add(viewObject);
                }
            }
        }

        #endregion
    }
}
