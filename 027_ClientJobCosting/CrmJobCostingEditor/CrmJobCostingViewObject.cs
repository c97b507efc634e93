namespace CYRETIX.Sequoia.Client.JobCosting.CrmJobCostingEditor {
  using System;
  using System.Collections.Generic;
  using System.ComponentModel;
  using System.Linq;
  using CYRETIX.Common;
  using CYRETIX.Common.Logging;
  using CYRETIX.Common.Winforms;
  using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
  using CYRETIX.Sequoia.Common.Domain.Validation;
  using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand;
  using CYRETIX.Sequoia.Common.Domain.Entities.JobCosting;

  /// <summary>The CRM job costing default view object.</summary>
  public class CrmJobCostingViewObject: INotifyPropertyChanged {
    /// <summary>
    /// Holds the VAT code
    /// </summary>
    private CrmJobCostingVatCodeViewObject m_VatCode;

    /// <summary>
    /// Holds the VAT payment term
    /// </summary>
    private CrmJobCostingTermsOfPaymentViewObject m_VatPaymentTerm;

    /// <summary>
    /// Holds the general sales term
    /// </summary>
    private CrmJobCostingTermsOfPaymentViewObject m_GeneralSalesTerm;

    /// <summary>
    /// Gets the name of the invoicee display 
    /// </summary>
    private string m_InvoiceeDisplayName;

    /// <summary>The wrapped entity.</summary>
    public ICrmJobCostingDefault WrappedEntity { get; set; }

    /// <summary>The is dirty.</summary>
    public bool IsDirty { get; set; }

    /// <summary>The validation errors.</summary>
    public List<IValidationError> ValidationErrors { get; set; }

    /// <summary>The is valid.</summary>
    public Object IsValid { get; set; }

    /// <summary>
    /// The is validated
    /// </summary>
    public bool IsValidated { get; set; }

    /// <summary>
    /// Gets or sets the account code.
    /// </summary>
    public string AccountCode {
      get {
        return WrappedEntity.AccountCode;
      }

      set {
        WrappedEntity.AccountCode = value;

        this.OnPropertyChanged("AccountCode");
      }
    }

    /// <summary>
    /// Gets or sets the charge vat advancement fee.
    /// </summary>
    public bool ChargeVatAdvancementFee {
      get {
        return WrappedEntity.ChargeVatAdvancementFee;
      }

      set {
        WrappedEntity.ChargeVatAdvancementFee = value;

        this.OnPropertyChanged("ChargeVatAdvancementFee");
      }
    }

    /// <summary>
    /// Gets or sets the rate percentage.
    /// </summary>
    public decimal? RatePercentage {
      get {
        return WrappedEntity.RatePercentage;
      }

      set {
        WrappedEntity.RatePercentage = value;

        this.OnPropertyChanged("RatePercentage");
      }
    }

    /// <summary>
    /// Gets or sets the minimum charge.
    /// </summary>
    public decimal? MinimumCharge {
      get {
        return WrappedEntity.MinimumCharge;
      }

      set {
        WrappedEntity.MinimumCharge = value;

        this.OnPropertyChanged("MinimumCharge");
      }
    }
    
    /// <summary>
    /// Gets or sets the if CassAccounts version is used to sent invoices
    /// </summary>
    public bool InvoicesViaCass {
      get {
        return WrappedEntity.InvoicesViaCASS;
      }

      set {
        WrappedEntity.InvoicesViaCASS = value;

        this.OnPropertyChanged("InvoicesViaCASS");
      }
    }

    /// <summary>
    /// Gets the formatted name of the invoicee.
    /// </summary>
    public string InvoiceeDisplayName {
      get {
        return m_InvoiceeDisplayName;
      }

      set  {
        m_InvoiceeDisplayName = value;

        this.OnPropertyChanged(@"InvoiceeDisplayName");
      }
    }

    /// <summary>
    /// Gets the formatted name of the invoicee.
    /// </summary>
    public string Invoicee {
      get {
        return m_InvoiceeDisplayName;
      }

      set {
        m_InvoiceeDisplayName = value;

        this.OnPropertyChanged(@"Invoicee");
      }
    }

    /// <summary>
    /// Gets or sets the Invoicee 
    /// </summary>
    public IAccountLookup InvoiceeLookup {
      get { return WrappedEntity.Invoicee; }
      set {
        WrappedEntity.Invoicee = value;
        OnPropertyChanged("InvoiceeLookup");
      }
    }

    /// <summary>
    /// Gets or sets the general sales terms of payment.
    /// </summary>
    public CrmJobCostingTermsOfPaymentViewObject GeneralSalesCrmJobCostingTerms {
      get { return m_GeneralSalesTerm; }
      set {
        m_GeneralSalesTerm = value;
        WrappedEntity.GeneralSalesTerms = value.WrappedEntity;

        this.OnPropertyChanged("GeneralSalesTerms");
      }
    }

    /// <summary>
    /// Gets or sets the VAT payment terms of payment.
    /// </summary>
    public CrmJobCostingTermsOfPaymentViewObject VatPaymentCrmJobCostingTerms {
      get { return m_VatPaymentTerm; }
      set {
        m_VatPaymentTerm = value;
        WrappedEntity.VatPaymentTerms = value.WrappedEntity;

        this.OnPropertyChanged("VatPaymentTerms");
      }
    }

    /// <summary>
    /// Gets or sets the choisable terms of payment.
    /// </summary>
    public List<CrmJobCostingTermsOfPaymentViewObject> TermsOfPayment { get; set; }

    /// <summary>
    /// Gets or sets the vat code.
    /// </summary>
    public CrmJobCostingVatCodeViewObject VatCode {
      get { return m_VatCode; }
      set {
        m_VatCode = value;
        WrappedEntity.VatCode = value.WrappedEntity;

        this.OnPropertyChanged("VatCode");
      }
    }

    /// <summary>
    /// Gets or sets the choisable vat codes.
    /// </summary>
    public List<CrmJobCostingVatCodeViewObject> VatCodes { get; set; }

    /// <summary>Initializes a new instance of the <see cref="CrmJobCostingViewObject"/> class.</summary>
    /// <param name="crmJobCostingDefault">The crm job costing default.</param>
    /// <param name="paymentTerms">
    /// The payment terms.
    /// </param>
    /// <param name="vatCodes">
    /// The vat codes.
    /// </param>
    public CrmJobCostingViewObject(ICrmJobCostingDefault crmJobCostingDefault, IList<ITermsOfPayment> paymentTerms, IList<IJobCostingVatCodeLookup> vatCodes) {
      WrappedEntity = crmJobCostingDefault;
      InvoiceeDisplayName = crmJobCostingDefault.Invoicee?.Name;

      // Don't display the payment terms if not set.
      var blankTerm = new CrmJobCostingTermsOfPaymentViewObject();

      TermsOfPayment = new List<CrmJobCostingTermsOfPaymentViewObject> {blankTerm};

      foreach (ITermsOfPayment paymentTerm in paymentTerms) {
        TermsOfPayment.Add(new CrmJobCostingTermsOfPaymentViewObject(paymentTerm));
      }

      GeneralSalesCrmJobCostingTerms = WrappedEntity.GeneralSalesTerms != null
        ? TermsOfPayment.Where(x => x.PaymentTerm == WrappedEntity.GeneralSalesTerms.PaymentTerm).DefaultIfEmpty(blankTerm).SingleOrDefault()
        : blankTerm;

      VatPaymentCrmJobCostingTerms = WrappedEntity.VatPaymentTerms != null
        ? TermsOfPayment.Where(x => x.PaymentTerm == WrappedEntity.VatPaymentTerms.PaymentTerm).DefaultIfEmpty(blankTerm).SingleOrDefault()
        : blankTerm;

      // Don't display the VAT codes if not set.
      var blankVatCode = new CrmJobCostingVatCodeViewObject();

      VatCodes = new List<CrmJobCostingVatCodeViewObject> {blankVatCode};

      foreach (IJobCostingVatCodeLookup vatCode in vatCodes) {
        VatCodes.Add(new CrmJobCostingVatCodeViewObject(vatCode));
      }

      VatCode = WrappedEntity.VatCode != null
        ? VatCodes.Where(x => x.Code == WrappedEntity.VatCode.Code).DefaultIfEmpty(blankVatCode).SingleOrDefault()
        : blankVatCode;
    }

    #region INotifyPropertyChanged Members

    /// <summary>The notify property changed.</summary>
    /// <param name="propertyName">The property name.</param>
    protected virtual void OnPropertyChanged(string propertyName) {
      if (propertyName != "Invoicee") {
        this.IsDirty = true;
      }

      if (this.PropertyChanged != null) {
        this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
      }
    }

    /// <summary>The property changed.</summary>
    public event PropertyChangedEventHandler PropertyChanged;

    #endregion

    /// <summary>
    /// The validate.
    /// </summary>
    /// <param name="context">
    /// The context.
    /// </param>
    /// <param name="uiContext">
    /// The UI context.
    /// </param>
    /// <returns>
    /// The <see cref="IList{IValidationError}"/>.
    /// </returns>
    public IList<IValidationError> Validate(ValidationContext context, ISynchronizeInvoke uiContext) {
      if (!this.IsValidated) {
        this.ValidationErrors = WrappedEntity.Validate(context).ToList();
        this.IsValid = !this.ValidationErrors.Any();

        if (this.PropertyChanged != null) {
          if (uiContext != null) {
            uiContext.SafeInvokeAsync(
              x => this.PropertyChanged(this, new PropertyChangedEventArgs(this.GetMemberName(y => y.IsValid))));
          }
          else {
            this.PropertyChanged(this, new PropertyChangedEventArgs(this.GetMemberName(x => x.IsValid)));
          }
        }
      }

      return this.ValidationErrors;
    }
  }
}
