/*
 * Wraps a new purchase invoice entity so a UI can bind to editable, nullable fields and validate
 * them before saving. Each property setter keeps a local value, copies it into the wrapped entity,
 * and raises PropertyChanged so bound controls refresh. Validate combines the entity's own
 * validation errors with checks that the three decimal fields are not empty. It then publishes
 * IsValid, optionally marshalled through a UI synchronisation context.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using CYRETIX.Common;
using CYRETIX.Common.Winforms;
using CYRETIX.Sequoia.Common.AopPatterns.Common;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.JobCosting;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand;

namespace CYRETIX.Sequoia.Client.JobCosting.PurchaseInvoiceCreation
{
    public class NewPurchaseInvoiceViewObject : ISequoiaEntityWrapper, INotifyPropertyChanged
    {
        private string m_InvoiceNumber;
        private DateTime? m_InvoiceDate;
        private string m_AccountCode;
        private string m_AccountReference;
        private ICurrencyLookup m_CurrencyLookup;
        private string m_CurrencyCode;
        private decimal? m_ExchangeRate;
        private decimal? m_NetAmount;
        private decimal? m_VatAmount;

        private IAccountLookup m_SupplierLookup;
        private string m_Supplier;

        /// <summary>
        /// The entity given to the constructor; all edits are written through to it, and
        /// WrappedEntity exposes it for validation.
        /// </summary>
        private readonly IPurchaseInvoice m_PurchaseInvoice;

        public ISequoiaEntity WrappedEntity { get { return m_PurchaseInvoice; } }

        /// <summary>
        /// Null until Validate has run; afterwards true only when no validation errors were
        /// collected.
        /// </summary>
        public bool? IsValid { get; set; }
        /// <summary>
        /// When true, Validate skips all checks and returns the stored ValidationErrors unchanged.
        /// </summary>
        public bool IsValidated { get; set; }
        public IList<IValidationError> ValidationErrors { get; set; }

        public IAccountLookup SupplierLookup
        {
            get { return m_SupplierLookup; }
            set
            {
                m_SupplierLookup = value;
                // The lookup object itself is assigned to the entity's Supplier, so entity and
                // view share the same instance.
                m_PurchaseInvoice.Supplier = m_SupplierLookup;
                OnPropertyChanged("SupplierLookup");
            }
        }

        /// <summary>
        /// Display text only; unlike the lookup, it is not copied into the entity.
        /// </summary>
        public string Supplier
        {
            get { return m_Supplier; }
            set
            {
                m_Supplier = value;
                OnPropertyChanged("Supplier");
            }
        }

        public Guid SupplierId { get; set; }

        public string InvoiceNumber
        {
            get { return m_InvoiceNumber; }
            set
            {
                m_InvoiceNumber = value;
                m_PurchaseInvoice.InvoiceNumber = m_InvoiceNumber;
                OnPropertyChanged("InvoiceNumber");
            }
        }

        public DateTime? InvoiceDate
        {
            get { return m_InvoiceDate; }
            set
            {
                m_InvoiceDate = value;
                // The entity's date is not nullable, so clearing the field stores
                // DateTime.MinValue there, while the view keeps null.
                m_PurchaseInvoice.InvoiceDate = m_InvoiceDate ?? DateTime.MinValue;
                OnPropertyChanged("InvoiceDate");
            }
        }

        public string AccountCode
        {
            get { return m_AccountCode; }
            set
            {
                m_AccountCode = value;
                m_PurchaseInvoice.SupplierAccountCode = m_AccountCode;
                OnPropertyChanged("AccountCode");
            }
        }

        public string AccountReference
        {
            get { return m_AccountReference; }
            set
            {
                m_AccountReference = value;
                m_PurchaseInvoice.AccountReference = m_AccountReference;
                OnPropertyChanged("AccountReference");
            }
        }

        public ICurrencyLookup CurrencyLookup
        {
            get { return m_CurrencyLookup; }
            set
            {
                m_CurrencyLookup = value;
                m_PurchaseInvoice.Currency = m_CurrencyLookup;
                // Setting CurrencyCode through its property raises a "CurrencyCode" notification
                // before the "CurrencyLookup" one. A null lookup yields an empty code.
                CurrencyCode = m_CurrencyLookup == null ? string.Empty : m_CurrencyLookup.Code;
                OnPropertyChanged("CurrencyLookup");
            }
        }

        public string CurrencyCode
        {
            get { return m_CurrencyCode; }
            set
            {
                m_CurrencyCode = value;
                OnPropertyChanged("CurrencyCode");
            }
        }

        public Guid CurrencyId { get; set; }

        public decimal? ExchangeRate
        {
            get { return m_ExchangeRate; }
            set
            {
                m_ExchangeRate = value;
                // The entity receives 0 for a null rate, but the view keeps null, so
                // DoCustomValidation still reports the field as mandatory.
                m_PurchaseInvoice.ExchangeRate = m_ExchangeRate ?? 0;
                OnPropertyChanged("ExchangeRate");
            }
        }

        public decimal? NetAmount
        {
            get { return m_NetAmount; }
            set
            {
                m_NetAmount = value;
                // Clearing the field leaves the entity's previous net amount in place. The null is
                // caught only by DoCustomValidation.
                if (m_NetAmount != null)
                {
                    m_PurchaseInvoice.NetAmount = m_NetAmount.Value;
                }
                OnPropertyChanged("NetAmount");
            }
        }

        public decimal? VatAmount
        {
            get { return m_VatAmount; }
            set
            {
                m_VatAmount = value;
                if (m_VatAmount != null)
                {
                    m_PurchaseInvoice.VatAmount = m_VatAmount.Value;
                }
                OnPropertyChanged("VatAmount");
            }
        }

        public NewPurchaseInvoiceViewObject(IPurchaseInvoice purchaseInvoice)
        {
            m_PurchaseInvoice = purchaseInvoice;
        }

        public IList<IValidationError> Validate(ValidationContext context, ISynchronizeInvoke uiContext)
        {
            if (!IsValidated)
            {
                // Entity rules run first. ToList materialises them so the custom checks below can
                // append to the same list.
                ValidationErrors = WrappedEntity.Validate(context).ToList();

                DoCustomValidation();

                // Computed after the custom checks, so an empty amount or rate alone makes the
                // object invalid.
                IsValid = !ValidationErrors.Any();

                if (PropertyChanged != null)
                {
                    if (uiContext != null)
                    {
                        // Raised asynchronously through the UI context so handlers run on the
                        // thread that owns the bound controls.
                        uiContext.SafeInvokeAsync((x) => PropertyChanged(this, new PropertyChangedEventArgs(this.GetMemberName(y => y.IsValid))));
                    }
                    else
                    {
                        PropertyChanged(this, new PropertyChangedEventArgs(this.GetMemberName(x => x.IsValid)));
                    }
                }
            }

            return ValidationErrors;
        }

        private void DoCustomValidation()
        {
            // Errors are appended in this order: exchange rate, net amount, then VAT amount.
            ValidateDecimalValues(ExchangeRate, "Exchange Rate", "exchangeRateCannotBeNullRule");
            ValidateDecimalValues(NetAmount, "Net Amount", "netAmountCannotBeNullRule");
            ValidateDecimalValues(VatAmount, "VAT Amount", "vatAmountCannotBeNullRule");
        }

        /// <summary>
        /// Adds one error only when the value is null; zero or negative values pass.
        /// </summary>
        private void ValidateDecimalValues(decimal? valueToValidate, string identifier, string ruleName)
        {
            if (valueToValidate != null)
            {
                return;
            }

            if (ValidationErrors == null)
            {
                ValidationErrors = new List<IValidationError>();
            }

            // For example, a null NetAmount adds an Error-level entry "Net Amount is mandatory"
            // with rule name "netAmountCannotBeNullRule".
            ValidationErrors.Add(new ValidationError(ValidationLevel.Error, string.Format("{0} is mandatory", identifier), ruleName));
        }

#region INotifyPropertyChanged Members

        /// <summary>
        /// Used by every property setter. Nothing is raised when no handler is attached.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

#endregion
    }
}
