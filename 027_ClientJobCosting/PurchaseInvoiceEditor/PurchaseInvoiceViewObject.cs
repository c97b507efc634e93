/*
 * Wraps a purchase invoice for the editor, exposing header fields, amounts and reconciliation
 * totals as bindable properties. It holds one reconciliation row per accrual in a BindingList. Row
 * PropertyChanged events are forwarded through this object's event with the row as sender, and
 * both forwarded events and own setters mark the invoice dirty, except IsReconciliationComplete.
 * The nullable exchange rate, net and VAT amounts are written back to the entity only when they
 * have a value, and net and VAT changes recompute the differences against the reconciled amounts.
 * Validate checks an invoice rebuilt with only the included rows' accruals, then adds errors for
 * missing amounts.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;
using CYRETIX.Common;
using CYRETIX.Common.Winforms;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.AopPatterns.Common;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.JobCosting;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand;
using CYRETIX.Sequoia.Service.Contracts.JobCostingService.Mappers;

namespace CYRETIX.Sequoia.Client.JobCosting.PurchaseInvoiceEditor
{
    public class PurchaseInvoiceViewObject : INotifyPropertyChanged, IHasDirtyData, ISequoiaEntityWrapper
    {
        private readonly IPurchaseInvoice m_WrappedEntity;
        /// <summary>
        /// View copies of the entity's amounts. A copy may be null while the entity keeps its last
        /// non-null value, and DoCustomValidation reports the null.
        /// </summary>
        private decimal? m_ExchangeRate;
        private decimal? m_NetAmount;
        private decimal? m_VatAmount;
        /// <summary>
        /// The reconciled totals are only assigned through their setters. Nothing here derives them
        /// from the rows.
        /// </summary>
        private decimal m_ReconciledAmount;
        private decimal m_ReconciledVatAmount;
        /// <summary>
        /// Recomputed only by the NetAmount and VatAmount setters, or assigned directly through the
        /// DifferenceAmount setter.
        /// </summary>
        private decimal m_DifferenceAmount;
        private decimal m_DifferenceVatAmount;
        private decimal m_DifferenceTotalAmount;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        /// <summary>
        /// Null until IsReconciliationComplete is first set, so the first assignment always reaches
        /// the entity, even when it matches IsReconciled.
        /// </summary>
        private bool? m_ReconciliationCompletePrevState;
        private string m_PurchaseInvoiceStatus;

        public PurchaseInvoiceViewObject(IPurchaseInvoice purchaseInvoice, ILookupDialogService lookupDialogService, ISequoiaEntityLookupService lookupService, IDomainEntitiesProvider domainEntitiesProvider)
        {
            m_WrappedEntity = purchaseInvoice;
            // A missing status shows as an empty string. Going through the setter dirties the
            // object, and the IsDirty reset at the end of the constructor undoes that.
            PurchaseInvoiceStatus = m_WrappedEntity.PurchaseInvoiceStatus == null ? String.Empty : m_WrappedEntity.PurchaseInvoiceStatus.Description;
            PurchaseInvoiceReference = m_WrappedEntity.InternalReference;
            // Copied into the fields directly, bypassing the setters, so the difference amounts
            // start at zero instead of being computed from these values.
            m_ExchangeRate = purchaseInvoice.ExchangeRate;
            m_NetAmount = purchaseInvoice.NetAmount;
            m_VatAmount = purchaseInvoice.VatAmount;
            // Needed later by GetValidationEntity to rebuild the invoice from its DTO.
            m_DomainEntitiesProvider = domainEntitiesProvider;
            SetupReconcilliationRecords(lookupDialogService, lookupService);
            // Runs before anyone can subscribe to PropertyChanged, so its only lasting effect is
            // on IsDirty, which the next line clears.
            UpdateAllProperties();
            // Placed last so that a freshly built invoice starts clean despite the setter and
            // notification calls above. Each row keeps its own IsDirty, which its constructor
            // leaves true.
            IsDirty = false;
        }

        private void SetupReconcilliationRecords(ILookupDialogService lookupDialogService, ISequoiaEntityLookupService lookupService)
        {
            // Built fresh, with rows in the order the entity enumerates its accruals.
            ReconciliationViewObjects = new BindingList<PurchaseInvoiceReconciliationViewObject>();

            foreach (IPurchaseInvoiceAccrual invoiceAccrual in m_WrappedEntity.PurchaseInvoiceAccruals)
            {
                AddReconciliationRecord(invoiceAccrual, lookupDialogService, lookupService);
            }
        }

        /// <summary>
        /// Public, so further rows can be added after construction. Only the view list grows; the
        /// wrapped invoice's PurchaseInvoiceAccruals collection is not changed here.
        /// </summary>
        public void AddReconciliationRecord(IPurchaseInvoiceAccrual purchaseInvoiceAccrual,
            ILookupDialogService lookupDialogService, ISequoiaEntityLookupService lookupService)
        {
            var viewObject = new PurchaseInvoiceReconciliationViewObject(purchaseInvoiceAccrual, lookupDialogService, lookupService);
            // Subscribed before the row joins the list, so edits to it are forwarded from the
            // moment the grid can show it.
            viewObject.PropertyChanged += OnReconciliationViewObjectPropertyChanged;
            ReconciliationViewObjects.Add(viewObject);
        }

        private void OnReconciliationViewObjectPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Raised with the row as sender and the row's property name. For example, toggling a
            // row's Include arrives as "Include" from that row, so handlers must check the sender
            // to tell row changes from invoice changes.
            PropertyChanged?.Invoke(sender, e);
            // Every forwarded row change marks the invoice dirty, including a row's IsValid
            // notification after its Validate runs.
            IsDirty = true;
        }

        private void UpdateAllProperties()
        {
            foreach (var propertyInfo in GetType().GetProperties())
            {
                OnPropertyChanged(propertyInfo.Name);
            }
        }

        public bool IsDirty { get; set; }

        public bool? IsValid { get; set; }

        public bool IsValidated { get; set; }

        public System.Collections.Generic.IList<IValidationError> ValidationErrors { get; set; }

        public IList<IValidationError> Validate(ValidationContext context, ISynchronizeInvoke uiContext)
        {
            // While IsValidated is true, the stored errors are returned unchanged and no
            // notification is raised.
            if (!IsValidated)
            {
                // Excluded rows' accruals are left out of the entity rules.
                var validationEntity = GetValidationEntity();
                ValidationErrors = validationEntity.Validate(context).ToList();

                // Runs after the entity rules, so its mandatory-value errors join the same list
                // and count toward IsValid.
                DoCustomValidation();

                IsValid = !ValidationErrors.Any();

                if (PropertyChanged != null)
                {
                    if (uiContext != null)
                    {
                        // Handles threads as the rows do: the notification goes through uiContext
                        // when one is given and is raised directly otherwise. It bypasses
                        // OnPropertyChanged, so this notification does not dirty the invoice.
                        uiContext.SafeInvokeAsync(x => PropertyChanged(this, new PropertyChangedEventArgs(this.GetMemberName(y => y.IsValid))));
                    }
                    else
                    {
                        PropertyChanged(this, new PropertyChangedEventArgs(this.GetMemberName(x => x.IsValid)));
                    }
                }
            }
            return ValidationErrors;
        }

        private IPurchaseInvoice GetValidationEntity()
        {
            //clone entity...  
            var dto = PurchaseInvoiceDtoMapper.ToDto(m_WrappedEntity);
            // The accrual list of the mapped invoice is replaced below; validation then runs on
            // the mapped object rather than on m_WrappedEntity.
            var newEntity = PurchaseInvoiceDtoMapper.ToDomain(dto, m_DomainEntitiesProvider);
            //update clone, with included links only
            var invoiceAccruals = ReconciliationViewObjects.Where(x => x.Include).Select(x => x.WrappedEntity as IPurchaseInvoiceAccrual).ToList();
           
            // Only accruals of rows whose Include is true are assigned. For example, three rows
            // with one excluded leave two accruals to validate.
            newEntity.PurchaseInvoiceAccruals = invoiceAccruals;
            return newEntity;
        }

        private void DoCustomValidation()
        {
            // Each missing value adds one error. For example, a null NetAmount adds "Invoice Net
            // Amount is mandatory" under rule netAmountCannotBeNullRule.
            ValidateDecimalValues(ExchangeRate, "Invoice Exchange Rate", "exchangeRateCannotBeNullRule");
            ValidateDecimalValues(NetAmount, "Invoice Net Amount", "netAmountCannotBeNullRule");
            ValidateDecimalValues(VatAmount, "Invoice VAT Amount", "vatAmountCannotBeNullRule");
        }

        private void ValidateDecimalValues(decimal? valueToValidate, string identifier, string ruleName)
        {
            // Any present value passes, zero included; only null produces an error.
            if (valueToValidate.HasValue)
                return;

            // Creates the list only when it is null. After Validate it already holds the entity's
            // results, so these errors are appended to them.
            if (ValidationErrors == null)
            {
                ValidationErrors = new List<IValidationError>();
            }

            ValidationErrors.Add(new ValidationError(ValidationLevel.Error, $"{identifier} is mandatory", ruleName));
        }

        public ISequoiaEntity WrappedEntity => m_WrappedEntity;

        public string PurchaseInvoiceReference { get; }

        public string PurchaseInvoiceStatus
        {
            get { return m_PurchaseInvoiceStatus; }
            set
            {
                m_PurchaseInvoiceStatus = value;
                OnPropertyChanged("PurchaseInvoiceStatus");
            }
        }

        /// <summary>
        /// Formats the supplier as its name followed by its short code in brackets, so name X and
        /// short code Y give "X [Y]". Empty when there is no supplier.
        /// </summary>
        public string Supplier => m_WrappedEntity.Supplier != null ? $"{m_WrappedEntity.Supplier.Name} [{m_WrappedEntity.Supplier.ShortCode}]" : string.Empty;

        public string InvoiceNumber => m_WrappedEntity.InvoiceNumber;

        public DateTime InvoiceDate
        {
            get { return m_WrappedEntity.InvoiceDate; }
            set { m_WrappedEntity.InvoiceDate = value; OnPropertyChanged("InvoiceDate"); }
        }

        public string AccountCode
        { 
            get { return m_WrappedEntity.SupplierAccountCode; }
            set { m_WrappedEntity.SupplierAccountCode= value; OnPropertyChanged("AccountCode"); }
        }

        public string AccountReference
        {
            get { return m_WrappedEntity.AccountReference; }
            set { m_WrappedEntity.AccountReference = value; OnPropertyChanged("AccountReference"); }
        }

        /// <summary>
        /// Null when the invoice has no currency.
        /// </summary>
        public string CurrencyCode => m_WrappedEntity.Currency?.Code;

        public decimal? ExchangeRate
        {
            get { return m_ExchangeRate; }
            set
            {
                m_ExchangeRate = value;
                // A null rate is kept only in the view, and the entity keeps its previous rate.
                if (m_ExchangeRate.HasValue)
                {
                    m_WrappedEntity.ExchangeRate = m_ExchangeRate.Value;
                }
                OnPropertyChanged("ExchangeRate");
            }
        }

        public decimal? NetAmount
        {
            get { return m_NetAmount; }
            set
            {
                m_NetAmount = value;
                if (m_NetAmount.HasValue)
                {
                    m_WrappedEntity.NetAmount = m_NetAmount.Value;
                    // Uses the current ReconciledAmount, so that must be set first for the
                    // difference to reflect it. For example, net 100 with reconciled 80 gives 20,
                    // and the DifferenceAmount setter then updates the total.
                    DifferenceAmount = m_NetAmount.Value - ReconciledAmount;
                }
                OnPropertyChanged("NetAmount");
            }
        }

        public decimal? VatAmount
        {
            get { return m_VatAmount; }
            set
            {
                this.m_VatAmount = value;
                // As with NetAmount, a null value touches neither the entity nor
                // DifferenceVatAmount, which keeps its last figure.
                if (m_VatAmount.HasValue)
                {
                    m_WrappedEntity.VatAmount = m_VatAmount.Value;
                    DifferenceVatAmount = m_VatAmount.Value - ReconciledVatAmount;
                }
                OnPropertyChanged("VatAmount");
            }
        }

        public decimal? InvoicedAmount => NetAmount;

        public decimal? InvoicedVatAmount => VatAmount;

        /// <summary>
        /// Zero unless both amounts are present. Net 100 with VAT 20 gives 120, but net 100 with
        /// VAT null gives 0.00, not 100.
        /// </summary>
        public decimal? InvoicedTotalAmount => InvoicedAmount.HasValue && InvoicedVatAmount.HasValue ? InvoicedAmount.Value + InvoicedVatAmount.Value : 0.00M;
        
        /// <summary>
        /// Setting this does not recompute DifferenceAmount; that happens only when NetAmount is
        /// next set.
        /// </summary>
        public decimal ReconciledAmount
        {
            get { return m_ReconciledAmount; }
            set
            {
                m_ReconciledAmount = value;
                OnPropertyChanged("ReconciledAmount");
            }
        }

        public decimal ReconciledVatAmount
        {
            get { return m_ReconciledVatAmount; }
            set
            {
                m_ReconciledVatAmount = value;
                OnPropertyChanged("ReconciledVatAmount");
            }
        }

        /// <summary>
        /// Computed on each read and raises no notification of its own.
        /// </summary>
        public decimal ReconciledTotalAmount => ReconciledAmount + ReconciledVatAmount;

        public decimal DifferenceAmount
        {
            get { return m_DifferenceAmount; }
            set
            {
                m_DifferenceAmount = value;
                // The total is rebuilt from both difference values, so 20 net and 4 VAT give 24.
                // The total's notification fires before DifferenceAmount's.
                DifferenceTotalAmount = m_DifferenceAmount + DifferenceVatAmount;
                OnPropertyChanged("DifferenceAmount");
            }
        }

        public decimal DifferenceVatAmount
        {
            get { return m_DifferenceVatAmount; }
            set
            {
                m_DifferenceVatAmount = value;
                DifferenceTotalAmount = m_DifferenceVatAmount + DifferenceAmount;
                OnPropertyChanged("DifferenceVatAmount");
            }
        }

        /// <summary>
        /// Callers can assign the total directly, but the next DifferenceAmount or
        /// DifferenceVatAmount change replaces it with their sum.
        /// </summary>
        public decimal DifferenceTotalAmount
        {
            get { return m_DifferenceTotalAmount; }
            set
            {
                m_DifferenceTotalAmount = value;
                OnPropertyChanged("DifferenceTotalAmount");
            }
        }

        public bool IsReconciliationComplete
        {
            get { return m_WrappedEntity.IsReconciled; }
            set
            {
                // Compares against the last value set through this property, not against the
                // entity's IsReconciled.
                if (m_ReconciliationCompletePrevState != value)
                {
                    m_ReconciliationCompletePrevState = value;

                    //this must be an explicit SET so won't dirty and wont get written to Db unless another change is made already, in such a case we will want to keep persisted value
                    m_WrappedEntity.IsReconciled = value;

                    OnPropertyChangedWithNoIsDirty("IsReconciliationComplete");
                }
            }
        }

        /// <summary>
        /// AddReconciliationRecord subscribes the rows it adds to this list. GetValidationEntity
        /// and TearDown read whatever list is held here.
        /// </summary>
        public BindingList<PurchaseInvoiceReconciliationViewObject> ReconciliationViewObjects { get; set; }

        public event PropertyChangedEventHandler PropertyChanged;

        private void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
            // Set after handlers run, so they still see the previous IsDirty value.
            IsDirty = true;
        }
        /// <summary>
        /// Used only by IsReconciliationComplete, so changing that property alone never marks the
        /// invoice dirty.
        /// </summary>
        private void OnPropertyChangedWithNoIsDirty(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        public void TearDown()
        {
            // Each row releases its lookup managers but stays in the list and stays subscribed.
            foreach (PurchaseInvoiceReconciliationViewObject viewObjects in ReconciliationViewObjects)
            {
                viewObjects.TearDown();
            }
        }
    }
}
