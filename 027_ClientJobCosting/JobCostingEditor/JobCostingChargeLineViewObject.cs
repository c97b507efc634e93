/*
 * Adapts one job-costing charge line (an IChargeLine with optional Accrual and Sale parts) into a
 * bindable row object for the editor. Getters read through to the wrapped entity. Setters write
 * back, create the Accrual or Sale part on demand when a non-null value arrives, keep cached
 * display strings for supplier, currency and VAT codes in step, and raise PropertyChanged, which
 * also marks the line dirty. WrapEntity or ReplaceWrappedEntity must run before the other members,
 * because most of them dereference the wrapped entity; both replay the lookup values through their
 * setters to rebuild the cached text, then clear IsDirty. Validate caches errors from the entity's
 * own validation, RemoveEmptyAccrualAndSaleData drops empty parts before use, and TearDown
 * releases the eight lookup managers built in the constructor.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using CYRETIX.Common;
using CYRETIX.Common.Winforms;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityLookup;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.AopPatterns.Common;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.JobCosting;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Enum;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand;

namespace CYRETIX.Sequoia.Client.JobCosting.JobCostingEditor
{
    /// <summary>
    /// Each grid row owns one instance; the cached code strings and the supplier counter below live
    /// here, not on the entity, so they are only correct after a wrap call has replayed the
    /// entity's values.
    /// </summary>
    public class JobCostingChargeLineViewObject : IHasDirtyData, ISequoiaEntityWrapper, INotifyPropertyChanged
    {
        /// <summary>
        /// Sale status ids that IsSaleInvoiced treats as invoiced; membership is checked against
        /// SaleStatus.Id only.
        /// </summary>
        private readonly Guid[] m_SaleAllocatedToInvoiceIds =
        {
            Guid.Parse("67B30278-927A-4E64-B771-03194D8FAC67"),
            Guid.Parse("DCFDB6DE-5953-4A9C-9FB7-F798C8135A78"),
            Guid.Parse("8862EC83-4A1E-43E7-92F3-88B98E59DA9E"),
            Guid.Parse("D963EEC6-3BA2-4584-AAB9-93B63A4D78C1"),
        };
        /// <summary>
        /// Accrual status ids that IsAccrualAllocatedToPurchaseInvoice matches against
        /// AccrualStatus.Id.
        /// </summary>
        private readonly Guid[] m_AccrualAllocatedToPurchaseInvoiceIds =
        {
            Guid.Parse("C7F411D0-CC2A-4B15-AF3F-CE3CEED357E1"),
            Guid.Parse("6A2ED2E7-93C3-4DEA-8473-D843733009BC"),
            Guid.Parse("D19194FC-FBDC-45BE-BA06-DC4BD3DC538A"),
        };
        /// <summary>
        /// Set only by WrapEntity or ReplaceWrappedEntity; until then the setters and several
        /// getters throw on the null reference.
        /// </summary>
        private IChargeLine m_WrappedEntity;

        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        /// <summary>
        /// The five string fields below hold display text derived from the lookup setters, e.g.
        /// "Name [ShortCode]" for the supplier, so the grid can show text without reading the
        /// lookup entities.
        /// </summary>
        private string m_SalesCurrencyCode;
        private string m_AccrualCurrencyCode;
        private string m_AccrualVatCode;
        private string m_SalesVatCode;
        private string m_Supplier;
        private string m_ChargeCodeText;
        /// <summary>
        /// Counts non-null Supplier assignments; InitialSupplierSet reads it to tell the first
        /// assignment (made while wrapping) from later ones.
        /// </summary>
        private int m_SupplierInitialisedCount;
        private readonly ISequoiaEntityLookupService m_LookupService;

        private ISalesInvoice m_AssociatedSalesInvoice;
        private IPurchaseInvoice m_AssociatedPurchaseInvoice;
        private Image m_SaleStatusIcon;
        private Image m_AccrualStatusIcon;
        /// <summary>
        /// When true, a new accrual amount is copied into the sale amount unless the sale is
        /// already invoiced.
        /// </summary>
        private readonly bool m_DefaultSalesValuesToAccrual;

        public JobCostingChargeLineViewObject(IDomainEntitiesProvider domainEntitiesProvider, ILookupDialogService lookupDialogService,
            ISequoiaEntityLookupService lookupService, bool defaultSalesValuesToAccrual)
        {
            this.m_DomainEntitiesProvider = domainEntitiesProvider;
            this.m_LookupService = lookupService;
            m_DefaultSalesValuesToAccrual = defaultSalesValuesToAccrual;

            // Every lookup gets its own manager instance, so the sales and accrual sides never
            // share state even for the same kind of lookup; TearDown releases all eight.
            SalesCurrencyManager = new SequoiaEntityCurrencyLookupManager(lookupDialogService, lookupService);
            AccrualCurrencyManager = new SequoiaEntityCurrencyLookupManager(lookupDialogService, lookupService);
            AccrualVatRateCodeLookupManager = new SequoiaEntityJobCostingVatCodeLookupManager(lookupDialogService, lookupService);
            SalesVatRateCodeLookupManager = new SequoiaEntityJobCostingVatCodeLookupManager(lookupDialogService, lookupService);
            SupplierLookupManager = new SequoiaEntityAccountLookupManager(lookupDialogService, lookupService);
            ChargeCodeLookupManager = new SequoiaEntityChargeCodeLookupManager(lookupDialogService, lookupService);
            AccrualExchangeRateLookupManager = new SequoiaEntityJobCostingExchangeRateLookupManager(lookupDialogService, lookupService);
            SalesExchangeRateLookupManager = new SequoiaEntityJobCostingExchangeRateLookupManager(lookupDialogService, lookupService);
        }

        #region Public Properties

        /// <summary>
        /// Set true by every OnPropertyChanged call, so any notification, even one for display text
        /// only, marks the line dirty; only the wrap methods reset it.
        /// </summary>
        public bool IsDirty { get; set; }

        public IChargeLine DomainObject
        {
            get { return m_WrappedEntity; }
        }

        public ISequoiaEntity WrappedEntity
        {
            get { return m_WrappedEntity; }
        }

        public SequoiaEntityCurrencyLookupManager SalesCurrencyManager { get; set; }
        public SequoiaEntityCurrencyLookupManager AccrualCurrencyManager { get; set; }

        public SequoiaEntityJobCostingVatCodeLookupManager AccrualVatRateCodeLookupManager { get; set; }
        public SequoiaEntityJobCostingVatCodeLookupManager SalesVatRateCodeLookupManager { get; set; }
        public SequoiaEntityAccountLookupManager SupplierLookupManager { get; set; }
        public SequoiaEntityChargeCodeLookupManager ChargeCodeLookupManager { get; set; }
        public SequoiaEntityJobCostingExchangeRateLookupManager AccrualExchangeRateLookupManager { get; set; }
        public SequoiaEntityJobCostingExchangeRateLookupManager SalesExchangeRateLookupManager { get; set; }

        /// <summary>
        /// True only when all twelve listed values are null; ChargeCode is read without a null
        /// guard, so this needs a wrapped entity.
        /// </summary>
        public bool IsEmptyObject
        {
            get
            {
                if (ChargeCode == null && Supplier == null && AccrualCurrency == null &&
                    AccrualCurrencyAmount == null && AccrualExchangeRate == null && AccrualAmountGbp == null &&
                    AccrualVat == null && SalesCurrency == null && SalesCurrencyAmount == null && SalesExchangeRate == null
                    && SalesAmountGbp == null && SalesVat == null)
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Status and apportionment mode are not checked, so an accrual holding only the status set
        /// by CreateAccrualEntity still counts as empty.
        /// </summary>
        public bool IsAccrualEmpty
        {
            get
            {
                if (Supplier == null && AccrualCurrency == null &&
                    AccrualCurrencyAmount == null && AccrualExchangeRate == null && AccrualAmountGbp == null &&
                    AccrualVat == null)
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Sale status is not checked here, so a sale with only a status counts as empty.
        /// </summary>
        public bool IsSaleEmpty
        {
            get
            {
                
                if (SalesCurrency == null && SalesCurrencyAmount == null && SalesExchangeRate == null
                    && SalesAmountGbp == null && SalesVat == null)
                {
                    return true;
                }
                return false;
            }
        }

        public bool IsSaleInvoiced
        {
            get
            {
                // No sale or no status means not invoiced, which lets AccrualCurrencyAmount keep
                // copying values into the sale.
                if (SaleStatus == null) return false;
                
                return m_SaleAllocatedToInvoiceIds.Contains(SaleStatus.Id);
            }
        }

        public bool IsAccrualAllocatedToPurchaseInvoice
        {
            get
            {
                if (AccrualStatus == null) return false;

                return m_AccrualAllocatedToPurchaseInvoiceIds.Contains(AccrualStatus.Id);
            }
        }

        #region Charge CodeLookup

        /// <summary>
        /// The Id properties in this class are plain storage; nothing here writes them to the
        /// wrapped entity.
        /// </summary>
        public Guid ChargeCodeId { get; set; }
        
        public string ChargeCodeText
        {
            get { return m_ChargeCodeText; }
            set
            {
                m_ChargeCodeText = value;
                OnPropertyChanged(Utilities.GetMemberName<JobCostingChargeLineViewObject>(x => x.ChargeCodeText));
            }
        }

        public IJobCostingChargeCodeLookup ChargeCode
        {
            get { return m_WrappedEntity.ChargeCode; }
            // Unlike the Supplier and currency setters, no Accrual or Sale part is needed; the
            // code sits on the charge line itself.
            set { 
                m_WrappedEntity.ChargeCode = value;
                IsDirty = true;
                OnPropertyChanged(Utilities.GetMemberName<JobCostingChargeLineViewObject>(x => x.ChargeCode));
            }
        }
        
        public int DisplayOrder
        {
            get { return m_WrappedEntity.DisplayOrder; }
        }

        #endregion

        #region Supplier

        public string SupplierCode
        {
            get { return m_Supplier; }
            set
            {
                m_Supplier = value;
                OnPropertyChanged(Utilities.GetMemberName<JobCostingChargeLineViewObject>(x => x.SupplierCode));
            }
        }

        public Guid SupplierId { get; set; }

        public IAccountLookup Supplier
        {
            get { return m_WrappedEntity?.Accrual?.Supplier; }
            // A non-null supplier creates the accrual if missing; a null supplier with no accrual
            // creates nothing and just clears the display text.
            set
            {
                if (value != null && m_WrappedEntity.Accrual == null)
                {
                    m_WrappedEntity.Accrual = CreateAccrualEntity();
                    m_WrappedEntity.Accrual.Parent = m_WrappedEntity;
                }

                m_Supplier = string.Empty;

                if (m_WrappedEntity.Accrual != null)
                {
                    m_WrappedEntity.Accrual.Supplier = value;
                    if (value == null)
                    {
                        m_Supplier = string.Empty;
                    }
                    else
                    {
                        // Builds the display text from trimmed fields, e.g. Name "Alpha " and
                        // ShortCode " A1" give "Alpha [A1]"; the null checks inside can never fail
                        // here because this branch runs only for non-null values.
                        m_Supplier =
                            string.Format("{0} [{1}]", value != null ? value.Name.Trim() : null,
                                value != null
                                    ? value.ShortCode.Trim()
                                    : null);
                    }
                }

                // Only non-null values count, so clearing the supplier does not move
                // InitialSupplierSet.
                if (value != null)
                {
                    ++m_SupplierInitialisedCount;
                }
                IsDirty = true;
                OnPropertyChanged(Utilities.GetMemberName<JobCostingChargeLineViewObject>(x => x.Supplier));
            }
        }

        /// <summary>
        /// Example: wrapping a line with a supplier makes the count 1 (true); the user picking
        /// another supplier makes it 2 (false); a line wrapped with no supplier stays at 0 until
        /// its first pick.
        /// </summary>
        public bool InitialSupplierSet
        {
            get { return m_SupplierInitialisedCount == 1; }
        }

        #endregion

        #region Accrual Currency Lookup

        public string AccrualCurrencyCode
        {
            get { return m_AccrualCurrencyCode; }
            set
            {
                m_AccrualCurrencyCode = value;
                OnPropertyChanged(Utilities.GetMemberName<JobCostingChargeLineViewObject>(x => x.AccrualCurrencyCode));
            }
        }

        public Guid AccrualCurrencyId { get; set; }

        public ICurrencyLookup AccrualCurrency
        {
            get { return m_WrappedEntity.Accrual?.Currency; }
            // Same pattern as Supplier: create the accrual only for a non-null value, then store
            // the currency and cache its Code, which becomes null when the value is null.
            set
            {
                if (value != null && m_WrappedEntity.Accrual == null)
                {
                    m_WrappedEntity.Accrual = CreateAccrualEntity();
                    m_WrappedEntity.Accrual.Parent = m_WrappedEntity;
                }

                m_AccrualCurrencyCode = string.Empty;

                if (m_WrappedEntity.Accrual != null)
                {
                    m_WrappedEntity.Accrual.Currency = value;
                    m_AccrualCurrencyCode = value?.Code;
                }
                IsDirty = true;
                OnPropertyChanged(Utilities.GetMemberName<JobCostingChargeLineViewObject>(x => x.AccrualCurrency));
            }
        }

        public decimal? AccrualCurrencyAmount
        {
            get { return m_WrappedEntity?.Accrual?.Amount; }
            set
            {
                // Clearing the amount also clears the GBP figure, since it would no longer match;
                // with no accrual nothing changes and no notification is raised.
                if (value == null)
                {
                    if (m_WrappedEntity.Accrual != null)
                    {
                        m_WrappedEntity.Accrual.AccrualInGbp = null;
                        m_WrappedEntity.Accrual.Amount = null;
                        OnPropertyChanged(Utilities.GetMemberName<JobCostingChargeLineViewObject>(x => x.AccrualCurrencyAmount));
                    }

                    return;
                }
                // This path creates the accrual with its initial status but does not set Parent,
                // unlike the lookup setters.
                if (m_WrappedEntity.Accrual == null)
                {
                    m_WrappedEntity.Accrual = CreateAccrualEntity();
                }

                m_WrappedEntity.Accrual.Amount = value.Value;

                // Example: with the flag on and SaleStatus null or outside the invoiced list,
                // entering 250 here also sets SalesCurrencyAmount to 250, creating the sale part
                // if needed.
                if (!IsSaleInvoiced && m_DefaultSalesValuesToAccrual)
                {
                    SalesCurrencyAmount = value.Value;
                }

                OnPropertyChanged(Utilities.GetMemberName<JobCostingChargeLineViewObject>(x => x.AccrualCurrencyAmount));
            }
        }

        #endregion

        #region Accrual Exchange Rate Lookup

        public IJobCostingExchangeRateLookup AccrualExchangeRateLookup { get; set; }

        public decimal? AccrualExchangeRate
        {
            get { return m_WrappedEntity?.Accrual?.ExchangeRate; }
            set
            {
                // A null rate clears both the rate and the GBP figure and returns before raising
                // PropertyChanged, so IsDirty is not touched on this path.
                if (value == null)
                {
                    if (m_WrappedEntity.Accrual != null)
                    {
                        m_WrappedEntity.Accrual.ExchangeRate = null;
                        m_WrappedEntity.Accrual.AccrualInGbp = null;
                    }

                    return;
                }
                if (m_WrappedEntity.Accrual == null)
                {
                    m_WrappedEntity.Accrual = CreateAccrualEntity();
                }

                m_WrappedEntity.Accrual.ExchangeRate = value.Value;

                OnPropertyChanged(Utilities.GetMemberName<JobCostingChargeLineViewObject>(x => x.AccrualExchangeRate));
            }
        }

        public decimal? AccrualAmountGbp
        {
            get { return m_WrappedEntity?.Accrual?.AccrualInGbp; }
            set
            {
                // Creates the accrual even when clearing the GBP value, so setting null here can
                // turn a missing accrual into an empty one.
                if (m_WrappedEntity.Accrual == null)
                {
                    m_WrappedEntity.Accrual = CreateAccrualEntity();
                }
                
                if (value != null)
                {
                    m_WrappedEntity.Accrual.AccrualInGbp = value.Value;
                }
                else
                {
                    m_WrappedEntity.Accrual.AccrualInGbp = null;
                }

                OnPropertyChanged(Utilities.GetMemberName<JobCostingChargeLineViewObject>(x => x.AccrualAmountGbp));
            }
        }

        #endregion

        #region VatRate Code Lookup

        public string AccrualVatCode
        {
            get { return m_AccrualVatCode; }
            set
            {
                m_AccrualVatCode = value;
                OnPropertyChanged(Utilities.GetMemberName<JobCostingChargeLineViewObject>(x => x.AccrualVatCode));
            }
        }

        public Guid AccrualVatCodeId { get; set; }

        public IJobCostingVatCodeLookup AccrualVat
        {
            get { return m_WrappedEntity?.Accrual?.VatCode; }
            set
            {
                // A non-null VAT code creates the accrual, then the code is stored and its Code
                // text cached; null clears the text to null.
                if (value != null && m_WrappedEntity.Accrual == null)
                {
                    m_WrappedEntity.Accrual = CreateAccrualEntity();
                    m_WrappedEntity.Accrual.Parent = m_WrappedEntity;
                }

                m_AccrualVatCode = string.Empty;

                if (m_WrappedEntity.Accrual != null)
                {
                    m_WrappedEntity.Accrual.VatCode = value;
                    m_AccrualVatCode = value?.Code;
                }
                IsDirty = true;
                OnPropertyChanged(Utilities.GetMemberName<JobCostingChargeLineViewObject>(x => x.AccrualVat));
            }
        }

        public string SalesVatCode
        {
            get { return m_SalesVatCode; }
            set
            {
                m_SalesVatCode = value;
                OnPropertyChanged(Utilities.GetMemberName<JobCostingChargeLineViewObject>(x => x.SalesVatCode));
            }
        }

        public Guid SalesVatCodeId { get; set; }

        public IJobCostingVatCodeLookup SalesVat
        {
            get { return m_WrappedEntity?.Sale?.VatCode; }
            set
            {
                // Sale counterpart of AccrualVat; the sale part is built straight from the
                // provider and has no initial status, unlike an accrual.
                if (value != null && m_WrappedEntity.Sale == null)
                {
                    m_WrappedEntity.Sale = m_DomainEntitiesProvider.CreateSequoiaEntity<ISale>();
                    m_WrappedEntity.Sale.Parent = m_WrappedEntity;
                }

                m_SalesVatCode = string.Empty;

                // Null leaves the cached text as the empty string set just above, not null as on
                // the accrual side.
                if (m_WrappedEntity.Sale != null)
                {
                    m_WrappedEntity.Sale.VatCode = value;
                    if (value != null)
                    {
                        m_SalesVatCode = value.Code;
                    }
                }
                IsDirty = true;
                OnPropertyChanged(Utilities.GetMemberName<JobCostingChargeLineViewObject>(x => x.SalesVat));
            }
        }

        #endregion

        #region Sales Currency Lookup

        public string SalesCurrencyCode
        {
            get { return m_SalesCurrencyCode; }
            set
            {
                m_SalesCurrencyCode = value;
                OnPropertyChanged(Utilities.GetMemberName<JobCostingChargeLineViewObject>(x => x.SalesCurrencyCode));
            }
        }

        public Guid SalesCurrencyId { get; set; }

        public ICurrencyLookup SalesCurrency
        {
            get { return m_WrappedEntity.Sale?.Currency; }
            set
            {
                // Same create-if-needed and cache-the-Code pattern as SalesVat, with the empty
                // string left for a null value.
                if (value != null && m_WrappedEntity.Sale == null)
                {
                    m_WrappedEntity.Sale = m_DomainEntitiesProvider.CreateSequoiaEntity<ISale>();
                    m_WrappedEntity.Sale.Parent = m_WrappedEntity;
                }

                m_SalesCurrencyCode = string.Empty;

                if (m_WrappedEntity.Sale != null)
                {
                    m_WrappedEntity.Sale.Currency = value;
                    if (value != null)
                    {
                        m_SalesCurrencyCode = value.Code;
                    }
                }
                IsDirty = true;
                OnPropertyChanged(Utilities.GetMemberName<JobCostingChargeLineViewObject>(x => x.SalesCurrency));
            }
        }

        public decimal? SalesCurrencyAmount
        {
            get { return m_WrappedEntity?.Sale?.Amount; }
            set
            {
                // Clearing the amount also clears SaleInGbp; no notification is raised when there
                // is no sale part.
                if (value == null)
                {
                    if (m_WrappedEntity.Sale != null)
                    {
                        m_WrappedEntity.Sale.Amount = null;
                        m_WrappedEntity.Sale.SaleInGbp = null;
                        OnPropertyChanged(Utilities.GetMemberName<JobCostingChargeLineViewObject>(x => x.SalesCurrencyAmount));
                    }
                    return;
                }
                // The sale part may be created here by the accrual amount default in
                // AccrualCurrencyAmount, in which case it has no Parent set by this class.
                if (m_WrappedEntity.Sale == null)
                {
                    m_WrappedEntity.Sale = m_DomainEntitiesProvider.CreateSequoiaEntity<ISale>();
                }

                m_WrappedEntity.Sale.Amount = value.Value;

                OnPropertyChanged(Utilities.GetMemberName<JobCostingChargeLineViewObject>(x => x.SalesCurrencyAmount));
            }
        }

        #endregion

        #region Sales Exchange Rate Lookup

        public decimal? SalesExchangeRate
        {
            get { return m_WrappedEntity?.Sale?.ExchangeRate; }
            set
            {
                // A null rate clears the rate and SaleInGbp and returns without a PropertyChanged
                // notification.
                if (value == null)
                {
                    if (m_WrappedEntity.Sale != null)
                    {
                        m_WrappedEntity.Sale.ExchangeRate = null;
                        m_WrappedEntity.Sale.SaleInGbp = null;
                    }
                    return;
                }
                if (m_WrappedEntity.Sale == null)
                {
                    m_WrappedEntity.Sale = m_DomainEntitiesProvider.CreateSequoiaEntity<ISale>();
                }

                m_WrappedEntity.Sale.ExchangeRate = value.Value;

                OnPropertyChanged(Utilities.GetMemberName<JobCostingChargeLineViewObject>(x => x.SalesExchangeRate));
            }
        }

        public decimal? SalesAmountGbp
        {
            get { return m_WrappedEntity?.Sale?.SaleInGbp; }
            set
        {
            // Creates the sale part even for a null value, mirroring AccrualAmountGbp.
            if (m_WrappedEntity.Sale == null)
            {
                m_WrappedEntity.Sale = m_DomainEntitiesProvider.CreateSequoiaEntity<ISale>();
            }

            if (value != null)
            {
                m_WrappedEntity.Sale.SaleInGbp = value.Value;
            }
            else
            {
                m_WrappedEntity.Sale.SaleInGbp = null;
            }

            OnPropertyChanged(Utilities.GetMemberName<JobCostingChargeLineViewObject>(x => x.SalesAmountGbp));
        }
    }
    #endregion

    #region Status Stuff

    public IAccrualStatusLookup AccrualStatus
        {
            get { return m_WrappedEntity?.Accrual?.AccrualStatus; }
            // With no accrual part the value is dropped, yet PropertyChanged still fires, so bound
            // views re-read the getter and see null.
            set {
                if (m_WrappedEntity?.Accrual != null)
            {
                m_WrappedEntity.Accrual.AccrualStatus = value;
            }
            OnPropertyChanged(Utilities.GetMemberName<JobCostingChargeLineViewObject>(x => x.AccrualStatus));
            }
        }

        public Image AccrualStatusIcon
        {
            get { return m_AccrualStatusIcon; }
            set {
                // Null is replaced by a blank 10x10 bitmap so the bound image is never null; a new
                // bitmap is made each time.
                m_AccrualStatusIcon = value ?? new Bitmap(10,10);
                OnPropertyChanged(Utilities.GetMemberName<JobCostingChargeLineViewObject>(x => x.AccrualStatusIcon));}
        }

        public ISaleStatusLookup SaleStatus
        {
            get { return m_WrappedEntity?.Sale?.SaleStatus; }
            // As with AccrualStatus, the value is kept only if a sale part already exists; this
            // setter never creates one.
            set {
                if (m_WrappedEntity?.Sale != null)
            {
                m_WrappedEntity.Sale.SaleStatus = value;
            }
            OnPropertyChanged(Utilities.GetMemberName<JobCostingChargeLineViewObject>(x => x.SaleStatus));
            }
        }

        public Image SaleStatusIcon
        {
            get { return m_SaleStatusIcon; }
            set {
                // Same null-to-blank-bitmap rule as AccrualStatusIcon.
                m_SaleStatusIcon = value ?? new Bitmap(10,10);
                OnPropertyChanged(Utilities.GetMemberName<JobCostingChargeLineViewObject>(x => x.SaleStatusIcon));}
        }

        /// <summary>
        /// The two associated invoices are held only on this object and never written to the
        /// wrapped entity.
        /// </summary>
        public ISalesInvoice AssociatedSalesInvoice
        {
            get { return m_AssociatedSalesInvoice; }
            set
            {
                m_AssociatedSalesInvoice = value;
                OnPropertyChanged(Utilities.GetMemberName<JobCostingChargeLineViewObject>(x => x.AssociatedSalesInvoice));
            }
        }

        public IPurchaseInvoice AssociatedPurchaseInvoice
        {
            get { return m_AssociatedPurchaseInvoice; }
            set
            {
                m_AssociatedPurchaseInvoice = value;
                OnPropertyChanged(Utilities.GetMemberName<JobCostingChargeLineViewObject>(x => x.AssociatedPurchaseInvoice));
            }
        }

        #endregion

        public ApportionmentMode ModeOfApportionment
        {
            get {
                // With no accrual the enum's default value is shown.
                return m_WrappedEntity?.Accrual?.ApportionmentMode ?? default(ApportionmentMode); }
            set
            {
                if (m_WrappedEntity.Accrual == null)
                {
                    // Unlike CreateAccrualEntity, this creates the accrual without looking up an
                    // initial status, and no Parent is set.
                    m_WrappedEntity.Accrual = m_DomainEntitiesProvider.CreateSequoiaEntity<IAccrual>();
                }

                m_WrappedEntity.Accrual.ApportionmentMode = value;

                OnPropertyChanged(Utilities.GetMemberName<JobCostingChargeLineViewObject>(x => x.ModeOfApportionment));
            }
        }
        #endregion

        #region Validation Stuff

        /// <summary>
        /// Nullable so a line that has never been validated can be told apart from a valid or
        /// invalid one.
        /// </summary>
        public bool? IsValid { get; set; }

        public bool IsValidated { get; set; }
        public IList<IValidationError> ValidationErrors { get; set;  }

        public IList<IValidationError> Validate(ValidationContext context, ISynchronizeInvoke uiContext)
        {
            // When IsValidated is true the earlier ValidationErrors list is returned unchanged,
            // which is null if validation never ran on this object.
            if (!IsValidated)
            {
                ValidationErrors = WrappedEntity.Validate(context).ToList();
                // Validation runs on the wrapped entity, so the result depends only on entity
                // data, not on the cached display strings.
                IsValid = !ValidationErrors.Any();

                // PropertyChanged is raised directly rather than through OnPropertyChanged, so
                // validation does not mark the line dirty.
                if (PropertyChanged != null)
                {
                    if (uiContext != null)
                    {
                        // When a synchronizing object is given, the IsValid notification is sent
                        // through it asynchronously, so Validate can run off the UI thread while
                        // handlers go through that object.
                        uiContext.SafeInvokeAsync(
                          x => PropertyChanged(this, new PropertyChangedEventArgs(this.GetMemberName(y => y.IsValid))));
                    }
                    else
                    {
                        PropertyChanged(this, new PropertyChangedEventArgs(this.GetMemberName(x => x.IsValid)));
                    }
                }
            }

            return ValidationErrors;
        }

        #endregion

        /// <summary>
        /// Swaps in a new entity and rebuilds the cached text, but unlike WrapEntity it leaves
        /// ChargeCodeText as it was.
        /// </summary>
        public void ReplaceWrappedEntity(IChargeLine chargeLine)
        {
            // Must be assigned before the setters below, since each of them writes to this entity.
            m_WrappedEntity = chargeLine;

            // Assigning the entity's own values back through the setters recomputes m_Supplier and
            // the code strings; a non-null supplier also increments the supplier counter.
            Supplier = chargeLine.Accrual?.Supplier;

            AccrualCurrency = chargeLine.Accrual?.Currency;

            AccrualVat = chargeLine.Accrual?.VatCode;

            SalesCurrency = chargeLine.Sale?.Currency;

            SalesVat = chargeLine.Sale?.VatCode;

            UpdateAllProperties();

            // The replays and UpdateAllProperties all set IsDirty through OnPropertyChanged, so it
            // is cleared last to leave an untouched line clean.
            IsDirty = false;
        }

        /// <summary>
        /// First-time wrap of a charge line for display; besides the lookup replays it builds
        /// ChargeCodeText.
        /// </summary>
        public void WrapEntity(IChargeLine chargeLine)
        {
            m_WrappedEntity = chargeLine;
            // Raises PropertyChanged for every public property so bindings re-read from the new
            // entity before the cached strings are rebuilt below.
            UpdateAllProperties();

            ChargeCode = chargeLine.ChargeCode;
            // Display text is "Code [Description]" from trimmed values, e.g. Code "FRT " and
            // Description "Freight" give "FRT [Freight]"; no charge code gives the empty string.
            m_ChargeCodeText = chargeLine.ChargeCode != null ?
                string.Format("{0} [{1}]", chargeLine.ChargeCode.Code.Trim(), chargeLine.ChargeCode.Description.Trim()) : string.Empty;

            Supplier = chargeLine.Accrual?.Supplier;

            AccrualCurrency = chargeLine.Accrual?.Currency;

            AccrualVat = chargeLine.Accrual?.VatCode;

            SalesCurrency = chargeLine.Sale?.Currency;

            SalesVat = chargeLine.Sale?.VatCode;

            // Cleared last for the same reason as in ReplaceWrappedEntity: every setter above sets
            // IsDirty.
            IsDirty = false;
        }

        /// <summary>
        /// Sets an Accrual or Sale part to null when all its value fields are null, so parts
        /// created on demand and then cleared do not stay on the entity; this changes the entity
        /// but not IsDirty.
        /// </summary>
        public void RemoveEmptyAccrualAndSaleData()
        {
            if (IsAccrualEmpty)
            {
                m_WrappedEntity.Accrual = null;
            }

            if (IsSaleEmpty)
            {
                m_WrappedEntity.Sale = null;
            }
        }

        /// <summary>
        /// Null-conditional calls allow the public manager properties to have been replaced with
        /// null.
        /// </summary>
        public void TearDown()
        {
            SalesCurrencyManager?.TearDown();
            AccrualCurrencyManager?.TearDown();
            AccrualVatRateCodeLookupManager?.TearDown();
            SalesVatRateCodeLookupManager?.TearDown();
            SupplierLookupManager?.TearDown();
            ChargeCodeLookupManager?.TearDown();
            AccrualExchangeRateLookupManager?.TearDown();
            SalesExchangeRateLookupManager?.TearDown();
        }

        /// <summary>
        /// Assigns a new sequential comb Guid when the line has no Id yet, so calling this changes
        /// the domain object the first time.
        /// </summary>
        public IEntityIdentifier GetChargeLineIdentifier()
        {
            if (DomainObject.Id == Guid.Empty)
            {
                DomainObject.Id = GuidComb.NewComb();
            }

            return m_DomainEntitiesProvider.GetEntityIdentifierFromSequoiaEntity(DomainObject);
        }

        /// <summary>
        /// Reflection over all public instance properties, including IsDirty and the lookup
        /// managers; each notification also sets IsDirty to true.
        /// </summary>
        private void UpdateAllProperties()
        {
            var properties = GetType().GetProperties(BindingFlags.Instance | BindingFlags.Public);

            foreach (var propertyInfo in properties)
            {
                OnPropertyChanged(propertyInfo.Name);
            }
        }

        /// <summary>
        /// The only place, besides the explicit assignments in setters, that sets IsDirty; Validate
        /// bypasses it by raising the event itself.
        /// </summary>
        private void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
            IsDirty = true;
        }

        /// <summary>
        /// Used by the lookup setters and the accrual value setters so every accrual they create
        /// starts with the status found under unverifiedAccrualStatusId.
        /// </summary>
        private IAccrual CreateAccrualEntity()
        {
            var accrual = m_DomainEntitiesProvider.CreateSequoiaEntity<IAccrual>();

            var unverifiedAccrualStatusId = Guid.Parse("816D0C04-DC89-4BA8-9116-FC44201050CA");

            // The status is fetched by a filter string built from the fixed id, one lookup call
            // per accrual created.
            accrual.AccrualStatus = m_LookupService.GetSingleLookup<IAccrualStatusLookup>(string.Format("Id = '{0}'", unverifiedAccrualStatusId));

            return accrual;
        }

        public event PropertyChangedEventHandler PropertyChanged;
    }
}
