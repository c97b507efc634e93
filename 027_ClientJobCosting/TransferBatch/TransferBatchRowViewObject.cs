/*
 * Wraps one ItemForTransfer as a bindable row in a transfer batch and checks that it has the
 * account code, nominal code and tax code it needs. Setting AccountCode, Nominal or TaxCode clears
 * IsValidated and re-runs validation on the calling thread, then raises change notification for
 * the edited property. Validate can also be called with a UI synchronisation object so the IsValid
 * notification goes through it. Results are held in ValidationErrors and IsValid, and ItemId and
 * ChargeCodeId are read straight from the wrapped item.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using CYRETIX.Common;
using CYRETIX.Common.Winforms;
using CYRETIX.Sequoia.Common.Domain.Enum;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand;
using CYRETIX.Sequoia.Server.Client.JobCostingService.TransferInvoice;

namespace CYRETIX.Sequoia.Client.JobCosting.TransferBatch
{
    public class TransferBatchRowViewObject : INotifyPropertyChanged
    {
// ReSharper disable InconsistentNaming
        private readonly ItemForTransfer m_ItemForTransfer;
        private bool m_Include;
        private string m_AccountCode;
        private string m_Nominal;
        private string m_TaxCode;
// ReSharper restore InconsistentNaming

        public Guid ParentInvoiceId { get; set; }

        /// <summary>
        /// Null until the first validation run; after that it is true exactly when ValidationErrors
        /// is empty.
        /// </summary>
        public bool? IsValid { get; set; }
        public bool IsValidated { get; set; }
        public IList<IValidationError> ValidationErrors { get; set; }

        /// <summary>
        /// Fixed at construction from the wrapped item; it also picks "Invoicee" (Sale) or
        /// "Supplier" as the wording of the account code error.
        /// </summary>
        public ItemTransferType Type { get; private set; }

        public int Status { get; set; }

        public bool Include
        {
            get { return m_Include; }
            set 
            { 
                m_Include = value; 
                // Changing Include raises notification but does not re-run validation.
                OnPropertyChanged(Utilities.GetMemberName<TransferBatchRowViewObject>(x => x.Include));
            }
        }

        public string Account { get; set; }
        public Guid AccountId { get; set; }
        public string AccountCode
        {
            get { return m_AccountCode; }
            set
            {
                m_AccountCode = value;
                // Validation runs before this property's notification, so listeners receive the
                // IsValid change first and then the AccountCode change.
                DoValidate();
                OnPropertyChanged(Utilities.GetMemberName<TransferBatchRowViewObject>(x => x.AccountCode));
            }
        }

        public string ChargeCode { get; set; }
        public Guid ChargeCodeId
        {
            get { return m_ItemForTransfer.ChargeCodeId; }
        }

        public string Nominal
        {
            get { return m_Nominal; }
            set
            {
                m_Nominal = value;
                DoValidate();
                OnPropertyChanged(Utilities.GetMemberName<TransferBatchRowViewObject>(x => x.Nominal));
            }
        }

        public DateTime Date { get; set; }

        public decimal NetAmount { get; set; }
        public string TaxCode
        {
            get { return m_TaxCode; }
            set
            {
                m_TaxCode = value;
                DoValidate();
                OnPropertyChanged(Utilities.GetMemberName<TransferBatchRowViewObject>(x => x.TaxCode));
            }
        }

        public Guid VatCodeId { get; set; }
        public decimal VatAmount { get; set; }

        public string Reference { get; set; }
        public string Details { get; set; }

        public string JobReference { get; set; }
        public string AccountReference { get; set; }

        public Guid ItemId
        {
            get { return m_ItemForTransfer.ItemId; }
        }

        public TransferBatchRowViewObject(ItemForTransfer itemForTransfer)
        {
            // The item must not be null: it is dereferenced on the next line and by ItemId and
            // ChargeCodeId.
            m_ItemForTransfer = itemForTransfer;
            Type = itemForTransfer.ItemTransferType;
        }

        /// <summary>
        /// Recomputes only while IsValidated is false; otherwise it returns the ValidationErrors
        /// stored by an earlier run. The errors always come from DoCustomValidation.
        /// </summary>
        public IList<IValidationError> Validate(ValidationContext context, ISynchronizeInvoke uiContext)
        {
            if (!IsValidated)
            {
                // ToList materialises the lazy iterator once, so the Any check and callers see the
                // same error list.
                ValidationErrors = DoCustomValidation().ToList();

                IsValid = !ValidationErrors.Any();

                // Skips notification when nobody has subscribed, since invoking a null event would
                // throw.
                if (PropertyChanged != null)
                {
                    if (uiContext != null)
                    {
                        // With a UI context the IsValid notification is sent through uiContext
                        // rather than raised directly on the validating thread.
                        uiContext.SafeInvokeAsync
                            (x => PropertyChanged(this, new PropertyChangedEventArgs(
                                    this.GetMemberName(y => y.IsValid))));
                    }
                    else
                    {
                        PropertyChanged(this, new PropertyChangedEventArgs(
                                    this.GetMemberName(x => x.IsValid)));
                    }
                }
            }

            return ValidationErrors;
        }

        /// <summary>
        /// Yields one error per empty or null field, in the order account, nominal, tax. For
        /// example, AccountCode "A1", Nominal "" and TaxCode null give two errors, so IsValid
        /// becomes false.
        /// </summary>
        private IEnumerable<IValidationError> DoCustomValidation()
        {
            if (string.IsNullOrEmpty(AccountCode))
            {
                yield return new ValidationError(ValidationLevel.Error
                                                 , string.Format("{0} has no accounts code set"
                                                                 , Type == ItemTransferType.Sale ? "Invoicee" : "Supplier")
                                                 , "AccountsCodeMandatoryRule");
            }
            if (string.IsNullOrEmpty(Nominal))
            {
                yield return new ValidationError(ValidationLevel.Error
                                                 , "Charge Code does not specify a nominal ledger code"
                                                 , "NominalCodeMandatoryRule");
            }
            if (string.IsNullOrEmpty(TaxCode))
            {
                yield return new ValidationError(ValidationLevel.Error
                                                 , "VAT Code does not have an associated Accounts Code"
                                                 , "VatAccountsCodeMandatoryRule");
            }
        }

        private void DoValidate()
        {
            var context = new ValidationContext
                              {
                                  ValidationType = ValidationType.Commit,
                                  ValidationLevel = ValidationLevel.Error,
                                  ValidationMode = ValidationMode.UpToSpecifiedLevel
                              };

            // Reset first so that Validate recomputes instead of returning the errors from before
            // this edit.
            IsValidated = false;
            // Passing no UI context raises the IsValid notification synchronously on the setter's
            // thread.
            Validate(context, uiContext: null);
        }

        #region INotifyPropertyChanged Members

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises the event on the calling thread with no marshalling, unlike the UI context path
        /// in Validate.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion
    }
}
