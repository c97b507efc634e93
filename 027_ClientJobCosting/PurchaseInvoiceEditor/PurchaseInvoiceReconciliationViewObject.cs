/*
 * Presents one purchase invoice accrual as an editable grid row. Accrual values are read straight
 * from the wrapped entity, while the actual currency, VAT code, amounts and an Include flag can be
 * edited. Setters that go through OnPropertyChanged raise PropertyChanged and mark the row dirty,
 * and the owning invoice view object listens to that event. The constructor binds two lookup
 * managers to the row, each pairing a lookup property with its code and id properties by name, and
 * TearDown releases them. Validate checks the wrapped accrual only for included rows, and it
 * returns the stored result without rechecking while IsValidated is true.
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
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityLookup;

namespace CYRETIX.Sequoia.Client.JobCosting.PurchaseInvoiceEditor
{
    public class PurchaseInvoiceReconciliationViewObject : INotifyPropertyChanged, IHasDirtyData, ISequoiaEntityWrapper
    {
        private readonly IPurchaseInvoiceAccrual m_PurchaseInvoiceAccrual;
        /// <summary>
        /// Backs Include. It starts false and is set true in the constructor when the accrual
        /// already has an actual amount.
        /// </summary>
        private bool m_Include;
        /// <summary>
        /// Backs ActualCurrencyCode. Editing this text leaves the entity untouched, while the
        /// ActualCurrency setter overwrites it with the new currency's code or null.
        /// </summary>
        private string m_ActualCurrencyCode;
        /// <summary>
        /// Backs ActualVatCode. The ActualVat setter overwrites it in the same way with the new VAT
        /// lookup's code or null.
        /// </summary>
        private string m_ActualVatCode;

        /// <summary>
        /// Created in SetupLookupManagers, so it is non-null once the constructor has finished, and
        /// it is exposed read-only below.
        /// </summary>
        private SequoiaEntityCurrencyLookupManager m_ActualCurrencyLookupManager;
        private SequoiaEntityJobCostingVatCodeLookupManager m_ActualVatCodeLookupManager;

        public SequoiaEntityCurrencyLookupManager ActualCurrencyLookupManager { get => m_ActualCurrencyLookupManager; }

        public SequoiaEntityJobCostingVatCodeLookupManager ActualVatLookupManager { get => m_ActualVatCodeLookupManager; }


        public PurchaseInvoiceReconciliationViewObject(IPurchaseInvoiceAccrual purchaseInvoiceAccrual,
            ILookupDialogService lookupDialogService, ISequoiaEntityLookupService lookupService)
        {
            m_PurchaseInvoiceAccrual = purchaseInvoiceAccrual;

            // An accrual that already carries an actual amount starts as included. Otherwise
            // Include stays false and Validate skips the row.
            if (purchaseInvoiceAccrual.ActualAmount.HasValue)
            {
                Include = true;
            }
            // This runs before SetupLookupManagers hands this row to the managers, so no handler
            // is attached yet. Its lasting effect is IsDirty = true, because OnPropertyChanged
            // sets it for each property.
            UpdateAllProperties();
            // Must run after m_PurchaseInvoiceAccrual is assigned, because Setup receives this row
            // along with the names of the ActualCurrency and ActualVat properties, whose getters
            // read the wrapped accrual.
            SetupLookupManagers(lookupDialogService, lookupService);
        }

        /// <summary>
        /// Set true by every OnPropertyChanged call and by the ActualCurrency and ActualVat
        /// setters. Nothing in this class sets it back to false.
        /// </summary>
        public bool IsDirty { get; set; }

        public ISequoiaEntity WrappedEntity => m_PurchaseInvoiceAccrual;

        /// <summary>
        /// Null before any validation and for excluded rows; otherwise it holds the outcome of the
        /// last Validate run.
        /// </summary>
        public bool? IsValid { get; set; }

        /// <summary>
        /// Validate only reads this flag and never sets it. While it is true, Validate returns the
        /// stored ValidationErrors without revalidating.
        /// </summary>
        public bool IsValidated { get; set; }

        public System.Collections.Generic.IList<IValidationError> ValidationErrors { get; set; }

        public string Reference => m_PurchaseInvoiceAccrual.Reference;

        public string ChargeCode => m_PurchaseInvoiceAccrual.ChargeCode;

        public string Master => m_PurchaseInvoiceAccrual.Master;

        public string House => m_PurchaseInvoiceAccrual.House;

        public string SplitReference => m_PurchaseInvoiceAccrual.Split;

        public string AccrualCurrency => m_PurchaseInvoiceAccrual.AccrualCurrencyCode;

        public decimal AccrualAmount => m_PurchaseInvoiceAccrual.AccrualAmount;

        public string AccrualVatCode => m_PurchaseInvoiceAccrual.AccrualVat;

        public bool Include
        {
            get { return m_Include; }
            set
            {
                // Notifies only on an actual change, so assigning the same value neither raises
                // PropertyChanged nor dirties the row.
                bool orig = m_Include;
                m_Include = value;
                if (orig != m_Include)
                {
                    OnPropertyChanged("Include");
                }
            }
        }

        public string ActualCurrencyCode
        {
            get { return m_ActualCurrencyCode; }
            set
            {
                // Stores only the text. ActualCurrency and the wrapped accrual are left as they
                // are.
                m_ActualCurrencyCode = value;
                OnPropertyChanged("ActualCurrencyCode");
            }
        }

        /// <summary>
        /// Plain auto-property with no notification. Its name is handed to the currency lookup
        /// manager as the id property.
        /// </summary>
        public Guid ActualCurrencyId { get; set; }

        public ICurrencyLookup ActualCurrency
        {
            get { return m_PurchaseInvoiceAccrual.ActualCurrency; }
            set
            {
                m_PurchaseInvoiceAccrual.ActualCurrency = value;
                // Writes the code field directly rather than through ActualCurrencyCode, so no
                // ActualCurrencyCode notification is raised. A null currency leaves the code null.
                m_ActualCurrencyCode = value?.Code;
                IsDirty = true;
                OnPropertyChanged("ActualCurrency");
            }
        }

        public decimal? ActualAmount
        {
            get { return m_PurchaseInvoiceAccrual.ActualAmount; }
            set
            {
                // Writes straight through to the accrual. Include is not recalculated when the
                // amount changes after construction.
                m_PurchaseInvoiceAccrual.ActualAmount = value;
                OnPropertyChanged("ActualAmount");
            }
        }

        public string ActualVatCode
        {
            get { return m_ActualVatCode; }
            set
            {
                m_ActualVatCode = value;
                OnPropertyChanged("ActualVatCode");
            }
        }

        public Guid ActualVatId { get; set; }

        public IJobCostingVatCodeLookup ActualVat
        {
            get { return m_PurchaseInvoiceAccrual.ActualVat; }
            set
            {
                m_PurchaseInvoiceAccrual.ActualVat = value;
                // As with ActualCurrency, the code field takes the new lookup's code, or null,
                // without a notification of its own.
                m_ActualVatCode = value?.Code;
                IsDirty = true;
                OnPropertyChanged("ActualVat");
            }
        }

        public decimal? ActualGbpAmount
        {
            get { return m_PurchaseInvoiceAccrual.ActualGbpAmount; }
            set
            {
                m_PurchaseInvoiceAccrual.ActualGbpAmount = value;
                OnPropertyChanged("ActualGbpAmount");
            }
        }

        public decimal? ActualVatAmount
        {
            get { return m_PurchaseInvoiceAccrual.ActualVatAmount; }
            set
            {
                m_PurchaseInvoiceAccrual.ActualVatAmount = value;
                OnPropertyChanged("ActualVatAmount");
            }
        }

        /// <summary>
        /// Null when the accrual has no supplier.
        /// </summary>
        public string Supplier => m_PurchaseInvoiceAccrual.Supplier?.ShortCode;

        public IList<IValidationError> Validate(ValidationContext context, ISynchronizeInvoke uiContext)
        {
            // Skipped entirely while IsValidated is true, in which case the earlier
            // ValidationErrors, possibly null, are returned.
            if (!IsValidated)
            {
                if (Include)
                {
                    // Only included rows reach the entity's rules. An included row with no errors
                    // ends with IsValid true.
                    ValidationErrors = WrappedEntity.Validate(context).ToList();
                    IsValid = !ValidationErrors.Any();
                }
                else
                {
                    // Null here marks an excluded row as neither valid nor invalid.
                    ValidationErrors = null;
                    IsValid = null;
                }

                // Raised directly rather than through OnPropertyChanged, so validation does not
                // dirty the row.
                if (PropertyChanged != null)
                {
                    if (uiContext != null)
                    {
                        // With a UI context, the IsValid notification is passed through
                        // SafeInvokeAsync on that ISynchronizeInvoke. Without one, handlers run on
                        // the calling thread.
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

        private void SetupLookupManagers(ILookupDialogService lookupDialogService, ISequoiaEntityLookupService lookupService)
        {
            m_ActualCurrencyLookupManager = new SequoiaEntityCurrencyLookupManager(lookupDialogService, lookupService);
            // Member names come from lambdas rather than string literals, so a renamed property
            // fails to compile here. The order passed is lookup property, then code property, then
            // id property.
            m_ActualCurrencyLookupManager.Setup(this, Utilities.GetMemberName<PurchaseInvoiceReconciliationViewObject>(x => x.ActualCurrency),
                Utilities.GetMemberName<PurchaseInvoiceReconciliationViewObject>(x => x.ActualCurrencyCode),
                Utilities.GetMemberName<PurchaseInvoiceReconciliationViewObject>(x => x.ActualCurrencyId));

            m_ActualVatCodeLookupManager = new SequoiaEntityJobCostingVatCodeLookupManager(lookupDialogService, lookupService);
            m_ActualVatCodeLookupManager.Setup(this, Utilities.GetMemberName<PurchaseInvoiceReconciliationViewObject>(x=>x.ActualVat),
                Utilities.GetMemberName<PurchaseInvoiceReconciliationViewObject>(x => x.ActualVatCode),
                Utilities.GetMemberName<PurchaseInvoiceReconciliationViewObject>(x => x.ActualVatId));
        }

        private void UpdateAllProperties()
        {
            // GetProperties includes read-only properties such as AccrualAmount, so each public
            // property gets one notification.
            foreach (var propertyInfo in GetType().GetProperties())
            {
                OnPropertyChanged(propertyInfo.Name);
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        private void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
            // Set after the event fires, so handlers that read IsDirty during the notification
            // still see the earlier value.
            IsDirty = true;
        }

        public void TearDown()
        {
            // Releases both lookup managers. The owning invoice view object calls this for each
            // row from its own TearDown.
            m_ActualCurrencyLookupManager?.TearDown();
            m_ActualVatCodeLookupManager?.TearDown();
        }
    }
}
