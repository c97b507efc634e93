/*
 * Wraps one worksheet row entity for data binding. Each scalar property reads and writes the
 * wrapped row directly and raises PropertyChanged under its own name. The constructor fills one
 * BindingList per child collection of the row, sorted by each child's Order value. It also creates
 * five party view objects that share the lookup service. Change events from those parties are
 * relayed upward and mark the row dirty. UpdateWrappedEntityAccountRelationship later asks each
 * party to write its state back. Three of the child wrapper types used by those lists are defined
 * below the row class.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Linq.Dynamic.Core;
using CYRETIX.Sequoia.Client.Infrastructure.Lists;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Entities.CdsWorksheet;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

namespace CYRETIX.Sequoia.Client.CdsWorksheet.CdsWorksheetEditor.ViewObjects
{
    public class CdsWorksheetRowViewObject : INotifyPropertyChanged
    {
        /// <summary>
        /// Kept only to hand to the party view objects created in the constructor.
        /// </summary>
        private readonly ISequoiaEntityLookupService m_LookupService;

        /// <summary>
        /// Replacing this after construction does not rebuild the child lists or the parties, which
        /// keep wrapping the collections and parties of the entity passed to the constructor.
        /// </summary>
        public ICdsWorksheetRow WrappedEntity { get; set; }

        /// <summary>
        /// Within this class it is set to true only when a party view object raises
        /// PropertyChanged; the scalar setters below leave it untouched and nothing here resets it.
        /// </summary>
        public bool IsDirty { get; set; }

        #region Properties

        /// <summary>
        /// Read-only pass-through with no change notification, so a bound control will not refresh
        /// if the entity's value changes underneath.
        /// </summary>
        public bool IsUsed => WrappedEntity.IsUsed;

        /// <summary>
        /// Every scalar property follows this pattern: no validation and no equality check, so
        /// assigning the same value still raises PropertyChanged; the string passed must match the
        /// property name exactly for bindings to refresh.
        /// </summary>
        public string CommodityCode
        {
            get => WrappedEntity.CommodityCode;
            set
            {
                WrappedEntity.CommodityCode = value;
                OnPropertyChanged("CommodityCode");
            }
        }

        public string ProcedureCode
        {
            get => WrappedEntity.ProcedureCode;
            set
            {
                WrappedEntity.ProcedureCode = value;
                OnPropertyChanged("ProcedureCode");
            }
        }

        public int LineNumber
        {
            get => WrappedEntity.LineNumber;
            set
            {
                WrappedEntity.LineNumber = value;
                OnPropertyChanged("LineNumber");
            }
        }

        public string OrderNumber
        {
            get => WrappedEntity.OrderNumber;
            set
            {
                WrappedEntity.OrderNumber = value;
                OnPropertyChanged("OrderNumber");
            }
        }

        public string ProductCode
        {
            get => WrappedEntity.ProductCode;
            set
            {
                WrappedEntity.ProductCode = value;
                OnPropertyChanged("ProductCode");
            }
        }

        public string Sku
        {
            get => WrappedEntity.Sku;
            set
            {
                WrappedEntity.Sku = value;
                OnPropertyChanged("Sku");
            }
        }

        public string SerialNumber
        {
            get => WrappedEntity.SerialNumber;
            set
            {
                WrappedEntity.SerialNumber = value;
                OnPropertyChanged("SerialNumber");
            }
        }

        public string PurchaseOrder
        {
            get => WrappedEntity.PurchaseOrder;
            set
            {
                WrappedEntity.PurchaseOrder = value;
                OnPropertyChanged("PurchaseOrder");
            }
        }

        public string InvoiceNumber
        {
            get => WrappedEntity.InvoiceNumber;
            set
            {
                WrappedEntity.InvoiceNumber = value;
                OnPropertyChanged("InvoiceNumber");
            }
        }

        public string GoodsDescription
        {
            get => WrappedEntity.GoodsDescription;
            set
            {
                WrappedEntity.GoodsDescription = value;
                OnPropertyChanged("GoodsDescription");
            }
        }

        public string CusCode
        {
            get => WrappedEntity.CusCode;
            set
            {
                WrappedEntity.CusCode = value;
                OnPropertyChanged("CusCode");
            }
        }

        public string OriginCountry
        {
            get => WrappedEntity.OriginCountry;
            set
            {
                WrappedEntity.OriginCountry = value;
                OnPropertyChanged("OriginCountry");
            }
        }

        public string CountryPreferentialOrigin
        {
            get => WrappedEntity.CountryPreferentialOrigin;
            set
            {
                WrappedEntity.CountryPreferentialOrigin = value;
                OnPropertyChanged("CountryPreferentialOrigin");
            }
        }

        public string Preference
        {
            get => WrappedEntity.Preference;
            set
            {
                WrappedEntity.Preference = value;
                OnPropertyChanged("Preference");
            }
        }

        public string Quota
        {
            get => WrappedEntity.Quota;
            set
            {
                WrappedEntity.Quota = value;
                OnPropertyChanged("Quota");
            }
        }

        /// <summary>
        /// Null means no quantity; TotalValue is a separate stored value, and setting Quantity or
        /// UnitPrice here does not recalculate it.
        /// </summary>
        public decimal? Quantity
        {
            get => WrappedEntity.Quantity;
            set
            {
                WrappedEntity.Quantity = value;
                OnPropertyChanged("Quantity");
            }
        }

        public string Currency
        {
            get => WrappedEntity.Currency;
            set
            {
                WrappedEntity.Currency = value;
                OnPropertyChanged("Currency");
            }
        }

        public decimal? UnitPrice
        {
            get => WrappedEntity.UnitPrice;
            set
            {
                WrappedEntity.UnitPrice = value;
                OnPropertyChanged("UnitPrice");
            }
        }

        public decimal? TotalValue
        {
            get => WrappedEntity.TotalValue;
            set
            {
                WrappedEntity.TotalValue = value;
                OnPropertyChanged("TotalValue");
            }
        }

        public decimal? StatisticalValue
        {
            get => WrappedEntity.StatisticalValue;
            set
            {
                WrappedEntity.StatisticalValue = value;
                OnPropertyChanged("StatisticalValue");
            }
        }

        public decimal? NetMass
        {
            get => WrappedEntity.NetMass;
            set
            {
                WrappedEntity.NetMass = value;
                OnPropertyChanged("NetMass");
            }
        }

        public decimal? GrossMass
        {
            get => WrappedEntity.GrossMass;
            set
            {
                WrappedEntity.GrossMass = value;
                OnPropertyChanged("GrossMass");
            }
        }

        public string ValuationMethod
        {
            get => WrappedEntity.ValuationMethod;
            set
            {
                WrappedEntity.ValuationMethod = value;
                OnPropertyChanged("ValuationMethod");
            }
        }

        public string ValuationIndicators
        {
            get => WrappedEntity.ValuationIndicators;
            set
            {
                WrappedEntity.ValuationIndicators = value;
                OnPropertyChanged("ValuationIndicators");
            }
        }

        public string DispatchCountry
        {
            get => WrappedEntity.DispatchCountry;
            set
            {
                WrappedEntity.DispatchCountry = value;
                OnPropertyChanged("DispatchCountry");
            }
        }

        public string DestinationCountry
        {
            get => WrappedEntity.DestinationCountry;
            set
            {
                WrappedEntity.DestinationCountry = value;
                OnPropertyChanged("DestinationCountry");
            }
        }

        public string NatureOfTransaction
        {
            get => WrappedEntity.NatureOfTransaction;
            set
            {
                WrappedEntity.NatureOfTransaction = value;
                OnPropertyChanged("NatureOfTransaction");
            }
        }

        /// <summary>
        /// The five parties are created once in the constructor and have private setters, so the
        /// event subscriptions made by BindPropertyChangedEvents stay attached to the objects
        /// callers see.
        /// </summary>
        public CdsWorksheetPartyViewObject Exporter { get; private set; }

        public CdsWorksheetPartyViewObject Seller { get; private set; }

        public CdsWorksheetPartyViewObject Buyer { get; private set; }

        public CdsWorksheetPartyViewObject Consignor { get; private set; }

        public CdsWorksheetPartyViewObject Consignee { get; private set; }

        /// <summary>
        /// Each child list is get-only and filled once in the constructor; nothing in this class
        /// copies items added to or removed from these lists back into the entity's own
        /// collections.
        /// </summary>
        public BindingList<TaxlineViewObject>
            Taxlines { get; } = new BindingList<TaxlineViewObject>();

        public BindingList<PackageViewObject>
            Packages { get; } = new BindingList<PackageViewObject>();

        public BindingList<AdditionAndDeductionViewObject>
            AdditionsDeductions { get; } = new BindingList<AdditionAndDeductionViewObject>();

        public BindingList<PreviousDocumentViewObject>
            PreviousDocuments { get; } = new BindingList<PreviousDocumentViewObject>();

        public BindingList<AdditionalInformationViewObject>
            AdditionalInformation { get; } = new BindingList<AdditionalInformationViewObject>();

        public BindingList<CustomerDefinedInformationViewObject>
            CustomerDefinedInformation { get; } = new BindingList<CustomerDefinedInformationViewObject>();

        public BindingList<DocumentCertificateAuthorisationReferenceViewObject> DocumentsCertificatesAuthorisations
        { get; } = new BindingList<DocumentCertificateAuthorisationReferenceViewObject>();

        public BindingList<ProcedureCodeViewObject>
            AdditionalProcedureCodes { get; } = new BindingList<ProcedureCodeViewObject>();

        public BindingList<CommodityAdditionalCodeViewObject> CommodityAdditionalCodes
        { get; } = new BindingList<CommodityAdditionalCodeViewObject>();

        public BindingList<FiscalReferenceViewObject>
            FiscalReferences { get; } = new BindingList<FiscalReferenceViewObject>();

        public BindingList<SupplyChainActorViewObject>
            SupplyChainActors { get; } = new BindingList<SupplyChainActorViewObject>();

        public BindingList<ContainerViewObject>
            Containers { get; } = new BindingList<ContainerViewObject>();

        #endregion

        /// <summary>
        /// Raised with this row as sender for its own properties, but with the party view object as
        /// sender for relayed party changes.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The row must not be null because its collections and parties are read straight away; the
        /// lists are filled first, then the parties are created, and only then are events bound,
        /// since binding dereferences all five parties.
        /// </summary>
        public CdsWorksheetRowViewObject(ICdsWorksheetRow cdsWorksheetRow,
            ISequoiaEntityLookupService lookupService)
        {
            WrappedEntity = cdsWorksheetRow;
            m_LookupService = lookupService;

            // Each call wraps the matching child collection of the row, sorted by Order, into the
            // corresponding binding list.
            SetupSubordinateList<TaxlineViewObject, ICdsTaxline>(Taxlines, cdsWorksheetRow.Taxlines);
            SetupSubordinateList<PackageViewObject, ICdsPackage>(Packages, cdsWorksheetRow.Packages);
            SetupSubordinateList<DocumentCertificateAuthorisationReferenceViewObject, ICdsDocumentCertificateAuthorisationReference>(DocumentsCertificatesAuthorisations, cdsWorksheetRow.DocumentCertificateAuthorisationReferences);
            SetupSubordinateList<CustomerDefinedInformationViewObject, ICdsCustomerDefinedInformation>(CustomerDefinedInformation, cdsWorksheetRow.CustomerDefinedInformation);
            SetupSubordinateList<AdditionalInformationViewObject, ICdsAdditionalInformation>(AdditionalInformation, cdsWorksheetRow.AdditionalInformation);
            SetupSubordinateList<PreviousDocumentViewObject, ICdsPreviousDocument>(PreviousDocuments, cdsWorksheetRow.PreviousDocuments);
            SetupSubordinateList<AdditionAndDeductionViewObject, ICdsAdditionsDeductions>(AdditionsDeductions, cdsWorksheetRow.AdditionsAndDeductions);
            SetupSubordinateList<FiscalReferenceViewObject, ICdsFiscalReference>(FiscalReferences, cdsWorksheetRow.FiscalReferences);
            SetupSubordinateList<SupplyChainActorViewObject, ICdsSupplyChainActor>(SupplyChainActors, cdsWorksheetRow.SupplyChainActors);
            SetupSubordinateList<ContainerViewObject, ICdsContainer>(Containers, cdsWorksheetRow.Containers);
            SetupSubordinateList<ProcedureCodeViewObject, ICdsProcedureCode>(AdditionalProcedureCodes, cdsWorksheetRow.AdditionalProcedureCodes);
            SetupSubordinateList<CommodityAdditionalCodeViewObject, ICdsCommodityAdditionalCode>(CommodityAdditionalCodes, cdsWorksheetRow.CommodityAdditionalCodes);

            //Create the account relationship view objects
            Exporter = new CdsWorksheetPartyViewObject(WrappedEntity.Exporter, m_LookupService);
            Buyer = new CdsWorksheetPartyViewObject(WrappedEntity.Buyer, m_LookupService);
            Seller = new CdsWorksheetPartyViewObject(WrappedEntity.Seller, m_LookupService);
            Consignor = new CdsWorksheetPartyViewObject(WrappedEntity.Consignor, m_LookupService);
            Consignee = new CdsWorksheetPartyViewObject(WrappedEntity.Consignee, m_LookupService);

            // Must run after all five parties exist; earlier it would throw on a null party.
            BindPropertyChangedEvents();
        }

        /// <summary>
        /// Asks each of the five party view objects to push its state into its wrapped entity;
        /// nothing in this class calls it, so the owner of the row decides when edits are
        /// committed.
        /// </summary>
        public void UpdateWrappedEntityAccountRelationship()
        {
            Exporter.UpdateWrappedEntity();
            Buyer.UpdateWrappedEntity();
            Seller.UpdateWrappedEntity();
            Consignor.UpdateWrappedEntity();
            Consignee.UpdateWrappedEntity();
        }

        /// <summary>
        ///     This method takes a list of domain entities and transforms them into the view objects supplied by the caller. The
        ///     resulting view object wrappers are then added to the passed in list (which will likely be a binding list)
        /// </summary>
        /// <typeparam name="TViewObject"></typeparam>
        /// <typeparam name="TDomainObject"></typeparam>
        /// <param name="listToPopulate"></param>
        /// <param name="domainBackingList"></param>
        private void SetupSubordinateList<TViewObject, TDomainObject>(IList<TViewObject> listToPopulate,
            IList<TDomainObject> domainBackingList)
            where TViewObject : class, IEntityListViewObject<TDomainObject>, new()
            where TDomainObject : ISequoiaEntity
        {
            // A null or empty backing list leaves the target list as it was, which is empty when
            // called from the constructor.
            if (domainBackingList == null || !domainBackingList.Any())
            {
                return;
            }

            // The string OrderBy is resolved at run time, so every TDomainObject must expose a
            // property named Order or this line fails when run rather than at compile time; for
            // items with Order 3, 1, 2 the wrappers are added as 1, 2, 3, and equal Orders keep
            // the backing list's order.
            foreach (var entity in domainBackingList.AsQueryable().OrderBy("Order"))
            {
                // The new() constraint means wrappers cannot take the entity in a constructor, so
                // WrapEntity must follow before any wrapper property is read.
                var entityViewObject = new TViewObject();
                entityViewObject.WrapEntity(entity);

                listToPopulate.Add(entityViewObject);
            }
        }

        /// <summary>
        /// Unsubscribing first makes repeated calls harmless; removing a handler that was never
        /// added does nothing, and the handler is attached once per party.
        /// </summary>
        private void BindPropertyChangedEvents()
        {
            UnBindPropertyChangedEvents();

            Exporter.PropertyChanged += OnChildPropertyChanged;
            Buyer.PropertyChanged += OnChildPropertyChanged;
            Seller.PropertyChanged += OnChildPropertyChanged;
            Consignor.PropertyChanged += OnChildPropertyChanged;
            Consignee.PropertyChanged += OnChildPropertyChanged;
        }

        private void UnBindPropertyChangedEvents()
        {
            Exporter.PropertyChanged -= OnChildPropertyChanged;
            Buyer.PropertyChanged -= OnChildPropertyChanged;
            Seller.PropertyChanged -= OnChildPropertyChanged;
            Consignor.PropertyChanged -= OnChildPropertyChanged;
            Consignee.PropertyChanged -= OnChildPropertyChanged;
        }

        /// <summary>
        /// The original sender and property name are passed on, so a listener on the row sees, for
        /// example, a party's own property name with the party as sender rather than the row.
        /// </summary>
        private void OnChildPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            IsDirty = true;
            PropertyChanged?.Invoke(sender, new PropertyChangedEventArgs(e.PropertyName));
        }

        /// <summary>
        /// Unlike OnChildPropertyChanged, this only raises the event and does not set IsDirty.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }

    #region SubordinateViewObjects

    /// <summary>
    /// WrappedEntity stays null until WrapEntity is called, so reading Code or Order before then
    /// throws; Order changes are written through without raising PropertyChanged, unlike Code.
    /// </summary>
    public class CommodityAdditionalCodeViewObject : IEntityListViewObject<ICdsCommodityAdditionalCode>, INotifyPropertyChanged
    {
        public ICdsCommodityAdditionalCode WrappedEntity { get; private set; }

        public int Order
        {
            get => WrappedEntity.Order;
            set => WrappedEntity.Order = value;
        }

        public string Code
        {
            get => WrappedEntity.Code;
            set
            {
                WrappedEntity.Code = value;
                OnPropertyChanged("Code");
            }
        }

        /// <summary>
        /// True for both null and empty Code.
        /// </summary>
        public bool IsEmpty => string.IsNullOrEmpty(Code);

        public void WrapEntity(ICdsCommodityAdditionalCode domainObjectToWrap)
        {
            WrappedEntity = domainObjectToWrap;
        }

        #region INotifyPropertyChanged

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion
    }

    /// <summary>
    /// Level lives only in this wrapper, not in the wrapped container entity, so it is not saved
    /// with the entity and is lost when the wrapper is rebuilt.
    /// </summary>
    public class ContainerViewObject : IEntityListViewObject<ICdsContainer>, INotifyPropertyChanged
    {
        private string m_Level;

        private ICdsContainer m_WrappedEntity;

        public ICdsContainer WrappedEntity => m_WrappedEntity;

        public string Level
        {
            get
            {
                // The getter writes the default into the field on first read, so after any read
                // m_Level is never empty.
                if (string.IsNullOrEmpty(m_Level))
                {
                    //Default to "H" level when no value is supplied
                    m_Level = "H";
                }

                return m_Level;
            }
            set
            {
                // Null or empty input is ignored, so once Level has a value it cannot be cleared
                // back to the default; Level changes raise no PropertyChanged.
                if (string.IsNullOrEmpty(value))
                {
                    return;
                }

                m_Level = value;
            }
        }

        public string Number
        {
            get => WrappedEntity.Number;
            set
            {
                WrappedEntity.Number = value;
                OnPropertyChanged("Number");
            }
        }

        public int Order
        {
            get => WrappedEntity.Order;
            set
            {
                WrappedEntity.Order = value;
                OnPropertyChanged("Order");
            }
        }

        /// <summary>
        /// Depends on Number alone, so a container with only an Order still counts as empty.
        /// </summary>
        public bool IsEmpty => string.IsNullOrEmpty(Number);

        public void WrapEntity(ICdsContainer domainObjectToWrap)
        {
            m_WrappedEntity = domainObjectToWrap;
        }

        #region INotifyPropertyChanged

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion
    }

    /// <summary>
    /// Same wrapping pattern as the other child wrappers: the entity arrives through WrapEntity and
    /// every setter writes through and notifies.
    /// </summary>
    public class CustomerDefinedInformationViewObject : IEntityListViewObject<ICdsCustomerDefinedInformation>, INotifyPropertyChanged
    {
        public ICdsCustomerDefinedInformation WrappedEntity { get; private set; }

        public string Code
        {
            get => WrappedEntity.Code;
            set
            {
                WrappedEntity.Code = value;
                OnPropertyChanged("Code");
            }
        }

        public string Value
        {
            get => WrappedEntity.Value;
            set
            {
                WrappedEntity.Value = value;
                OnPropertyChanged("Value");
            }
        }

        public int Order
        {
            get => WrappedEntity.Order;
            set
            {
                WrappedEntity.Order = value;
                OnPropertyChanged("Order");
            }
        }

        /// <summary>
        /// Empty only when both parts are null or empty; Code "" with Value "x" is not empty.
        /// </summary>
        public bool IsEmpty => string.IsNullOrEmpty(Code) && string.IsNullOrEmpty(Value);

        public void WrapEntity(ICdsCustomerDefinedInformation domainObjectToWrap)
        {
            WrappedEntity = domainObjectToWrap;
        }

        #region INotifyPropertyChanged

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion
    }

    #endregion
}
