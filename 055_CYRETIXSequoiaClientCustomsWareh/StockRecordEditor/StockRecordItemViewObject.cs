/*
 * Wraps one stock record item as a bindable row for a WinForms stock record editor, raising
 * PropertyChanged only when a value actually changes. Some properties read and write through to
 * the wrapped item and its associated stock item, and WrappedEntity creates that associated item
 * on demand before any write. Other properties are held only in this object's fields. The
 * warehouse site and owner short code setters publish a LookupUnboundEntityEvent, passing this
 * object as the entity identifier, and leave the lookup to whatever subscribes. The constructor
 * builds child view objects for documents and AI statements and makes sure an owner party exists;
 * the Add and Remove methods keep the wrapped collections and the view lists in step, and Validate
 * runs entity validation and reports IsValid, optionally through a UI synchronisation object.
 */
namespace CYRETIX.Sequoia.Client.CustomsWarehousing.StockRecordEditor
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Globalization;
    using System.Linq;

    using CYRETIX.Common;
    using CYRETIX.Common.Winforms;
    using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder.UnboundLookup;
    using CYRETIX.Sequoia.Common.AopPatterns.Common;
    using CYRETIX.Sequoia.Common.Domain.Entities;
    using CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using CYRETIX.Sequoia.Common.Domain.Validation;
    using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand;
    using CYRETIX.Sequoia.Composite.WinForms.Events;

    using Microsoft.Practices.Composite.Events;

    public class StockRecordItemViewObject : IHasDirtyData, ISequoiaEntityWrapper, INotifyPropertyChanged, ILookupUnboundEntity
    {
        /// <summary>
        /// The domain item that every pass-through property reads and writes. It is assigned once
        /// in the constructor and never replaced, so all edits made through this wrapper land on
        /// that same instance.
        /// </summary>
        private readonly IStockRecordItem m_WrappedStockRecordItem;
        /// <summary>
        /// Creates domain entities this wrapper needs: a missing associated stock item, a missing
        /// owner party, and new documents and AI statements.
        /// </summary>
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        /// <summary>
        /// Used only to publish LookupUnboundEntityEvent for the warehouse site and owner short
        /// codes.
        /// </summary>
        private readonly IEventAggregator m_EventAggregator;

        /// <summary>
        /// Cache for the formatted lot number. The ItemNumber setter clears it so that
        /// StockLotNumber builds it again from the new number.
        /// </summary>
        private string m_StockLotNumber;

        /// <summary>
        /// Short code typed into this view object. While it is null or empty, the getter falls back
        /// to the wrapped item's own value.
        /// </summary>
        private string m_WarehouseSiteShortCode;

        private IStockRecord m_StockRecord;

        public ISequoiaEntity WrappedEntity
        {
            get
            {
                // Reading this property can change the entity: a missing associated stock item is
                // created here. The typed setters below write through this property so they never
                // meet a null associated item. The matching getters read m_WrappedStockRecordItem
                // directly, so reading them creates nothing and returns an empty string instead.
                if (m_WrappedStockRecordItem.AssociatedStockItem == null)
                {
                    m_WrappedStockRecordItem.AssociatedStockItem =
                        m_DomainEntitiesProvider.CreateSequoiaEntity<IAssociatedStockItem>();
                }

                return m_WrappedStockRecordItem;
            }
        }

        public Guid ParentId
        {
            get
            {
                // With a null parent the cast yields null and reading Id throws
                // NullReferenceException; a parent that does not implement IUniqueIdentifier
                // throws InvalidCastException.
                return ((IUniqueIdentifier)m_WrappedStockRecordItem.Parent).Id;
            }
        }

        /// <summary>
        /// A fresh Guid for each view object, assigned in the constructor. It is not the wrapped
        /// entity's id, so two wrappers over the same item get different values.
        /// </summary>
        public Guid EntityId { get; private set; }

        private bool isDirty;
        /// <summary>
        ///     Indicates if the data backing this Model Object is different to the saved data, this
        ///     is to allow display of the changes made via the UI prior to the changes being saved
        /// </summary>
        public bool IsDirty
        {
            get
            {
                return isDirty;
            }

            set
            {
                // Like every setter here, it returns early when the value is unchanged, so
                // PropertyChanged fires only on a real change and a binding that writes back the
                // same value raises nothing.
                if (isDirty == value)
                {
                    return;
                }

                isDirty = value;
                OnPropertyChanged("IsDirty");
            }
        }

        private bool? isValid;
        /// <summary>
        ///     Indicates if the data represented by the wrapped entity is considered valid
        ///     (NOTE: Needed to be null able as unable to bind to a read only property).
        /// </summary>
        public bool? IsValid
        {
            get
            {
                return isValid;
            }

            set
            {
                // Nullable comparison: null equals null, but null and false differ, so a first
                // assignment of false still raises IsValid.
                if (isValid == value)
                {
                    return;
                }

                isValid = value;
                OnPropertyChanged("IsValid");
            }
        }

        private bool isValidated;
        /// <summary>
        ///     Indicates if the data represented by the wrapped entity has had validation run on it.
        /// </summary>
        public bool IsValidated
        {
            get
            {
                return isValidated;
            }

            set
            {
                if (isValidated == value)
                {
                    return;
                }

                isValidated = value;
                OnPropertyChanged("IsValidated");
            }
        }

        private IList<IValidationError> validationErrors;
        /// <summary>
        ///     If the object has been validated, this property contains any validation errors that
        ///     were generated during validation.
        /// </summary>
        public IList<IValidationError> ValidationErrors
        {
            get
            {
                return validationErrors;
            }

            set
            {
                // Equality is by reference. Assigning a different list with the same contents
                // still raises the event, while changing the current list in place raises nothing.
                if (ReferenceEquals(validationErrors, value))
                {
                    return;
                }

                validationErrors = value;
                OnPropertyChanged("ValidationErrors");
            }
        }

        public string WarehouseSiteShortCode
        {
            get
            {
                // A typed value takes precedence. Once the typed value is cleared, the getter
                // shows the wrapped item's code again.
                if (string.IsNullOrEmpty(m_WarehouseSiteShortCode) == true)
                {
                    return m_WrappedStockRecordItem?.WarehouseSiteShortCode;
                }

                return m_WarehouseSiteShortCode;
            }

            set
            {
                // An exact ordinal match returns first. The next check also drops changes that
                // differ only in case.
                if (string.Equals(m_WarehouseSiteShortCode, value, StringComparison.Ordinal))
                {
                    return;
                }

                // When a code is already stored, a case-only change, for example "abc" to "ABC",
                // is ignored and the stored casing stays. When nothing is stored yet this check is
                // skipped and any new value goes on.
                if (m_WarehouseSiteShortCode != null
                    && (m_WarehouseSiteShortCode.Equals(value, StringComparison.CurrentCultureIgnoreCase)))
                {
                    return;
                }

                m_WarehouseSiteShortCode = value;
                OnPropertyChanged("WarehouseSiteShortCode");

                // Only a non-empty code starts a lookup. Clearing the code raises the property
                // change but publishes nothing.
                if (!string.IsNullOrEmpty(m_WarehouseSiteShortCode))
                {
                    var eventArgs = new LookupUnboundEntityEventArgs
                                        {
                                            EntityIdentifier = this,
                                            LookupData = m_WarehouseSiteShortCode,
                                            LookupIdentifier = "WarehouseSiteShortCode"
                                        };
                    
                    // The LookupIdentifier string tells subscribers which field the LookupData
                    // belongs to. Subscribers receive this object as EntityIdentifier.
                    m_EventAggregator.GetEvent<LookupUnboundEntityEvent>().Publish(eventArgs);
                }
            }
        }

        public string CurrencyValue
        {
            get
            {
                // Returns an empty string both when there is no associated stock item and when its
                // Currency is null.
                return m_WrappedStockRecordItem.AssociatedStockItem?.Currency ?? string.Empty;
            }

            set
            {
                // The comparison is against the getter, so with no associated item, setting an
                // empty string is a no-op. Setting null is not, because null and an empty string
                // differ ordinally: the write then goes through WrappedEntity, which creates the
                // associated item first.
                if (string.Equals(CurrencyValue, value, StringComparison.Ordinal) == true)
                {
                    return;
                }

                ((IStockRecordItem)WrappedEntity).AssociatedStockItem.Currency = value;
                OnPropertyChanged("CurrencyValue");
            }
        }

        public string DispatchCountryValue
        {
            get
            {
                return m_WrappedStockRecordItem.AssociatedStockItem?.DispatchCountry ?? string.Empty;
            }

            set
            {
                // Same pattern as CurrencyValue: compare with the getter, then write through
                // WrappedEntity so the associated item exists.
                if (string.Equals(DispatchCountryValue, value, StringComparison.Ordinal))
                {
                    return;
                }

                ((IStockRecordItem)WrappedEntity).AssociatedStockItem.DispatchCountry = value;
                OnPropertyChanged("DispatchCountryValue");
            }
        }

        public string OriginCountryValue
        {
            get
            {
                return m_WrappedStockRecordItem.AssociatedStockItem?.OriginCountry ?? string.Empty;
            }

            set
            {
                // Same pattern as CurrencyValue, applied to the origin country.
                if (string.Equals(OriginCountryValue, value, StringComparison.Ordinal))
                {
                    return;
                }

                ((IStockRecordItem)WrappedEntity).AssociatedStockItem.OriginCountry = value;
                OnPropertyChanged("OriginCountryValue");
            }
        }

        public string PreferenceCodeValue
        {
            get
            {
                return m_WrappedStockRecordItem.AssociatedStockItem?.PreferenceCode ?? string.Empty;
            }

            set
            {
                // Same pattern as CurrencyValue, applied to the preference code.
                if (string.Equals(PreferenceCodeValue, value, StringComparison.Ordinal))
                {
                    return;
                }

                ((IStockRecordItem)WrappedEntity).AssociatedStockItem.PreferenceCode = value;
                OnPropertyChanged("PreferenceCodeValue");
            }
        }

        public string ValuationMethodCodeValue
        {
            get
            {
                // Written as an IsNullOrEmpty test, but the result is the same as a
                // null-coalescing read: an empty string when the item or its value is missing.
                return string.IsNullOrEmpty(m_WrappedStockRecordItem.AssociatedStockItem?.ValuationMethod) == false
                           ? m_WrappedStockRecordItem.AssociatedStockItem.ValuationMethod
                           : string.Empty;
            }

            set
            {
                if (string.Equals(ValuationMethodCodeValue, value, StringComparison.Ordinal))
                {
                    return;
                }

                ((IStockRecordItem)WrappedEntity).AssociatedStockItem.ValuationMethod = value;
                OnPropertyChanged("ValuationMethodCodeValue");
            }
        }

        public string ValuationAdjustmentCodeValue
        {
            get
            {
                // The branches are the other way round from ValuationMethodCodeValue, but the
                // result is the same: an empty string when the item or code is missing, otherwise
                // the stored code.
                return string.IsNullOrEmpty(m_WrappedStockRecordItem.AssociatedStockItem?.ValuationAdjustmentCode)
                           ? string.Empty
                           : m_WrappedStockRecordItem.AssociatedStockItem.ValuationAdjustmentCode;
            }

            set
            {
                if (string.Equals(ValuationAdjustmentCodeValue, value, StringComparison.Ordinal))
                {
                    return;
                }

                ((IStockRecordItem)WrappedEntity).AssociatedStockItem.ValuationAdjustmentCode = value;
                OnPropertyChanged("ValuationAdjustmentCodeValue");
            }
        }

        public string VatRateValue
        {
            get
            {
                // Same as the other code getters: an empty string stands in for a missing
                // associated item or a missing rate.
                return string.IsNullOrEmpty(m_WrappedStockRecordItem.AssociatedStockItem?.VatRate) == false
                           ? m_WrappedStockRecordItem.AssociatedStockItem.VatRate
                           : string.Empty;
            }

            set
            {
                if (string.Equals(VatRateValue, value, StringComparison.Ordinal))
                {
                    return;
                }

                ((IStockRecordItem)WrappedEntity).AssociatedStockItem.VatRate = value;
                OnPropertyChanged("VatRateValue");
            }
        }

        public int ItemNumber
        {
            get
            {
                return m_WrappedStockRecordItem.ItemNumber;
            }

            set
            {
                // The getter reads the wrapped item, so the comparison is against the entity's
                // current number.
                if (ItemNumber == value)
                {
                    return;
                }

                m_WrappedStockRecordItem.ItemNumber = value;
                // Clearing the cache is needed because StockLotNumber caches its text. Without it,
                // the lot number would keep showing the previous item number.
                m_StockLotNumber = null;
                // StockLotNumber is raised before ItemNumber, so listeners refreshing on either
                // one see the new lot text.
                OnPropertyChanged("StockLotNumber");
                OnPropertyChanged("ItemNumber");
            }
        }

        public DateTime IntoWarehouseDateTime
        {
            get
            {
                // Read-only pass-through; this wrapper never changes the entity's warehouse entry
                // time.
                return m_WrappedStockRecordItem.IntoWarehouseDateTime;
            }
        }

        /// <summary>
        /// Held only in this view object; nothing shown here copies it to or from the wrapped item.
        /// </summary>
        private DateTime? timeFinalised;

        public DateTime? TimeFinalised
        {
            get
            {
                return timeFinalised;
            }

            set
            {
                if (timeFinalised == value)
                {
                    return;
                }

                timeFinalised = value;
                OnPropertyChanged("TimeFinalised");
            }
        }

        /// <summary>
        /// Quantity, value, mass, code and reference properties from here down to CustomerReference
        /// live only in this object's fields. The wrapped entity is neither read nor written by
        /// them.
        /// </summary>
        private decimal quantityIntoWarehouse;

        public decimal QuantityIntoWarehouse
        {
            get
            {
                return quantityIntoWarehouse;
            }

            set
            {
                if (quantityIntoWarehouse == value)
                {
                    return;
                }

                quantityIntoWarehouse = value;
                OnPropertyChanged("QuantityIntoWarehouse");
            }
        }

        private decimal quantityRemaining;

        public decimal QuantityRemaining
        {
            set
            {
                // The decimal comparison is numeric, so 1.0 and 1.00 count as equal and raise
                // nothing.
                if (quantityRemaining == value)
                {
                    return;
                }

                quantityRemaining = value;
                OnPropertyChanged("QuantityRemaining");
            }

            get
            {
                return quantityRemaining;
            }
        }

        private decimal valueIntoWarehouse;

        public decimal ValueIntoWarehouse
        {
            get
            {
                return valueIntoWarehouse;
            }

            set
            {
                if (valueIntoWarehouse == value)
                {
                    return;
                }

                valueIntoWarehouse = value;
                OnPropertyChanged("ValueIntoWarehouse");
            }
        }

        private decimal valueRemaining;

        public decimal ValueRemaining
        {
            set
            {
                if (valueRemaining == value)
                {
                    return;
                }

                valueRemaining = value;
                OnPropertyChanged("ValueRemaining");
            }

            get
            {
                return valueRemaining;
            }
        }

        private string productCode;

        public string ProductCode
        {
            get
            {
                return productCode;
            }

            set
            {
                if (string.Equals(productCode, value, StringComparison.Ordinal))
                {
                    return;
                }

                productCode = value;
                OnPropertyChanged("ProductCode");
            }
        }

        private string sku;

        public string Sku
        {
            get
            {
                return sku;
            }

            set
            {
                if (string.Equals(sku, value, StringComparison.Ordinal))
                {
                    return;
                }

                sku = value;
                OnPropertyChanged("Sku");
            }
        }

        private string serialNumber;

        public string SerialNumber
        {
            get
            {
                return serialNumber;
            }

            set
            {
                if (string.Equals(serialNumber, value, StringComparison.Ordinal))
                {
                    return;
                }

                serialNumber = value;
                OnPropertyChanged("SerialNumber");
            }
        }

        private string goodsDescription;

        public string GoodsDescription
        {
            get
            {
                return goodsDescription;
            }

            set
            {
                if (string.Equals(goodsDescription, value, StringComparison.Ordinal))
                {
                    return;
                }

                goodsDescription = value;
                OnPropertyChanged("GoodsDescription");
            }
        }

        private string purchaseOrder;

        public string PurchaseOrder
        {
            set
            {
                if (string.Equals(purchaseOrder, value, StringComparison.Ordinal))
                {
                    return;
                }

                purchaseOrder = value;
                OnPropertyChanged("PurchaseOrder");
            }

            get
            {
                return purchaseOrder;
            }
        }

        private string invoiceNumber;

        public string InvoiceNumber
        {
            set
            {
                if (string.Equals(invoiceNumber, value, StringComparison.Ordinal))
                {
                    return;
                }

                invoiceNumber = value;
                OnPropertyChanged("InvoiceNumber");
            }

            get
            {
                return invoiceNumber;
            }
        }

        private decimal unitPrice;

        public decimal UnitPrice
        {
            get
            {
                return unitPrice;
            }

            set
            {
                if (unitPrice == value)
                {
                    return;
                }

                unitPrice = value;
                OnPropertyChanged("UnitPrice");
            }
        }

        private string commodityCode;

        public string CommodityCode
        {
            get
            {
                return commodityCode;
            }

            set
            {
                if (string.Equals(commodityCode, value, StringComparison.Ordinal))
                {
                    return;
                }

                commodityCode = value;
                OnPropertyChanged("CommodityCode");
            }
        }

        private string commodityAdditionalCode;

        public string CommodityAdditionalCode
        {
            set
            {
                if (string.Equals(commodityAdditionalCode, value, StringComparison.Ordinal))
                {
                    return;
                }

                commodityAdditionalCode = value;
                OnPropertyChanged("CommodityAdditionalCode");
            }

            get
            {
                return commodityAdditionalCode;
            }
        }

        /// <summary>
        /// Nullable decimals compare equal when both are null. A change between null and 0 counts
        /// as a change and raises the event.
        /// </summary>
        private decimal? itemGrossMass;

        public decimal? ItemGrossMass
        {
            set
            {
                if (itemGrossMass == value)
                {
                    return;
                }

                itemGrossMass = value;
                OnPropertyChanged("ItemGrossMass");
            }

            get
            {
                return itemGrossMass;
            }
        }

        private decimal? itemGrossMassRemaining;

        public decimal? ItemGrossMassRemaining
        {
            set
            {
                if (itemGrossMassRemaining == value)
                {
                    return;
                }

                itemGrossMassRemaining = value;
                OnPropertyChanged("ItemGrossMassRemaining");
            }

            get
            {
                return itemGrossMassRemaining;
            }
        }

        private string customsProcedureCode;

        public string CustomsProcedureCode
        {
            set
            {
                if (string.Equals(customsProcedureCode, value, StringComparison.Ordinal))
                {
                    return;
                }

                customsProcedureCode = value;
                OnPropertyChanged("CustomsProcedureCode");
            }

            get
            {
                return customsProcedureCode;
            }
        }

        private decimal? itemNetMass;

        public decimal? ItemNetMass
        {
            set
            {
                if (itemNetMass == value)
                {
                    return;
                }

                itemNetMass = value;
                OnPropertyChanged("ItemNetMass");
            }

            get
            {
                return itemNetMass;
            }
        }

        private decimal? itemNetMassRemaining;

        public decimal? ItemNetMassRemaining
        {
            set
            {
                if (itemNetMassRemaining == value)
                {
                    return;
                }

                itemNetMassRemaining = value;
                OnPropertyChanged("ItemNetMassRemaining");
            }

            get
            {
                return itemNetMassRemaining;
            }
        }

        private string quotaOrderNumber;

        public string QuotaOrderNumber
        {
            set
            {
                if (string.Equals(quotaOrderNumber, value, StringComparison.Ordinal))
                {
                    return;
                }

                quotaOrderNumber = value;
                OnPropertyChanged("QuotaOrderNumber");
            }

            get
            {
                return quotaOrderNumber;
            }
        }

        private decimal? itemThirdQuantity;

        public decimal? ItemThirdQuantity
        {
            set
            {
                if (itemThirdQuantity == value)
                {
                    return;
                }

                itemThirdQuantity = value;
                OnPropertyChanged("ItemThirdQuantity");
            }

            get
            {
                return itemThirdQuantity;
            }
        }

        /// <summary>
        /// The field name differs from the property name. The event uses the property name,
        /// ValuationAdjustmentPercentage, which is what bindings listen for.
        /// </summary>
        private decimal? valuationAdjustmentPercent;

        public decimal? ValuationAdjustmentPercentage
        {
            set
            {
                if (valuationAdjustmentPercent == value)
                {
                    return;
                }

                valuationAdjustmentPercent = value;
                OnPropertyChanged("ValuationAdjustmentPercentage");
            }

            get
            {
                return valuationAdjustmentPercent;
            }
        }

        private string customerReference;

        public string CustomerReference
        {
            set
            {
                if (string.Equals(customerReference, value, StringComparison.Ordinal))
                {
                    return;
                }

                customerReference = value;
                OnPropertyChanged("CustomerReference");
            }

            get
            {
                return customerReference;
            }
        }

        /// <summary>
        /// View objects for the wrapped item's documents. The constructor fills this list, and
        /// AddStockItemDocument and RemoveStockItemDocument keep it matched with the entity's
        /// collection.
        /// </summary>
        private IList<StockItemDocumentViewObject> stockItemDocuments;

        public IList<StockItemDocumentViewObject> StockItemDocuments
        {
            get
            {
                return stockItemDocuments;
            }

            set
            {
                if (ReferenceEquals(stockItemDocuments, value))
                {
                    return;
                }

                stockItemDocuments = value;
                OnPropertyChanged("StockItemDocuments");
            }
        }

        /// <summary>
        /// View objects for the wrapped item's AI statements, kept in step with the entity by
        /// AddStockItemAiStatement and RemoveStockItemAiStatement.
        /// </summary>
        private IList<StockItemAiStatementViewObject> stockItemAiStatements;

        public IList<StockItemAiStatementViewObject> StockItemAiStatements
        {
            get
            {
                return stockItemAiStatements;
            }

            set
            {
                if (ReferenceEquals(stockItemAiStatements, value))
                {
                    return;
                }

                stockItemAiStatements = value;
                OnPropertyChanged("StockItemAiStatements");
            }
        }

        private StockPartyViewObject owner;

        public StockPartyViewObject Owner
        {
            get
            {
                return owner;
            }

            set
            {
                // The check is by reference, so a new view object over the same party still counts
                // as a change.
                if (ReferenceEquals(owner, value))
                {
                    return;
                }

                owner = value;
                // OwnerShortCode is derived from Owner, so it is announced together with Owner.
                OnPropertyChanged("OwnerShortCode");
                OnPropertyChanged("Owner");
            }
        }

        public string OwnerShortCode
        {
            get
            {
                // With no owner the code reads as an empty string, never null.
                if (Owner != null)
                {
                    return Owner.ShortCode;
                }

                return string.Empty;
            }

            set
            {
                // Compares with the current derived code, so setting an empty string while there
                // is no owner does nothing.
                if (string.Equals(OwnerShortCode, value, StringComparison.Ordinal))
                {
                    return;
                }

                if (string.IsNullOrEmpty(value))
                {
                    // Clearing the code detaches only the view object. The wrapped item's Owner
                    // entity is left as it is.
                    Owner = null;
                }
                else
                {
                    // For a non-empty code this setter never assigns Owner itself; it only
                    // publishes a lookup, and Owner changes when other code assigns it. A
                    // case-only difference from the current owner's code, for example "ab" against
                    // "AB", publishes nothing.
                    if (Owner == null || (!value.Equals(Owner.ShortCode, StringComparison.CurrentCultureIgnoreCase)))
                    {
                        var eventArgs = new LookupUnboundEntityEventArgs
                        {
                            EntityIdentifier = this,
                            LookupData = value,
                            LookupIdentifier = "OwnerShortCode"
                        };

                        m_EventAggregator.GetEvent<LookupUnboundEntityEvent>().Publish(eventArgs);
                    }
                }

                // Raised on every path that did not return early. When the code is cleared,
                // listeners therefore get OwnerShortCode twice, once from the Owner setter and
                // once here.
                OnPropertyChanged("OwnerShortCode");
            }
        }

        public string StockLotNumber
        {
            get
            {
                // Item number 0 gives an empty lot number, and nothing is cached for it.
                if (ItemNumber == 0)
                {
                    return string.Empty;
                }

                if (string.IsNullOrEmpty(m_StockLotNumber))
                {
                    // The number is padded to at least eight digits and prefixed with L; for
                    // example, 42 gives "00000042" and then "L00000042". Longer numbers are not
                    // cut: 123456789 gives "L123456789".
                    m_StockLotNumber = string.Format("L{0}", ItemNumber.ToString(CultureInfo.CurrentCulture).PadLeft(8, '0'));
                }

                return m_StockLotNumber;
            }
        }

        #region Constructor

        #region Implementation of INotifyPropertyChanged

        /// <summary>
        /// Raises the event on the calling thread, and only when there are subscribers.
        /// </summary>
        private void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        public event PropertyChangedEventHandler PropertyChanged;

        #endregion // Implementation of INotifyPropertyChanged

        /// <summary>
        /// Takes ownership of the domain item for editing. Construction can change that item,
        /// because a missing owner party is created and attached here.
        /// </summary>
        public StockRecordItemViewObject(
            IStockRecordItem realStockRecordItem,
            IDomainEntitiesProvider domainEntitiesProvider,
            IEventAggregator eventAggregator)
        {
            // Set before anything else, so the id exists before any property raises an event.
            EntityId = Guid.NewGuid();
            m_WrappedStockRecordItem = realStockRecordItem;
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_EventAggregator = eventAggregator;

            // The lists are created through the property setters. Their change events go nowhere,
            // since no one can have subscribed to a view object that is still being constructed.
            StockItemDocuments = new List<StockItemDocumentViewObject>();
            StockItemAiStatements = new List<StockItemAiStatementViewObject>();

            // The wrapped item's StockItemDocuments and StockItemAiStatements collections must be
            // non-null, or these loops throw.
            foreach (IStockItemDocument stockItemDocument in realStockRecordItem.StockItemDocuments)
            {
                StockItemDocuments.Add(new StockItemDocumentViewObject(stockItemDocument));
            }

            foreach (IStockItemAiStatement stockItemAiStatement in realStockRecordItem.StockItemAiStatements)
            {
                StockItemAiStatements.Add(new StockItemAiStatementViewObject(stockItemAiStatement));
            }

            if (realStockRecordItem.Owner == null)
            {
                // A new party is attached to the domain item and its Parent set back to the item,
                // so Owner is never null after construction.
                realStockRecordItem.Owner = m_DomainEntitiesProvider.CreateSequoiaEntity<IStockParty>();
                realStockRecordItem.Owner.Parent = realStockRecordItem;
            }

            // Done last, once the wrapped Owner is known to exist, so the Owner view object always
            // wraps a real party.
            Owner = new StockPartyViewObject(realStockRecordItem.Owner);
        }

        public StockItemAiStatementViewObject AddStockItemAiStatement()
        {
            // The entity is added to the wrapped item's collection before the view list, so the
            // domain model holds it even if a later step fails. The list the constructor creates
            // is a plain List<T>, which raises no collection-change notification.
            IStockItemAiStatement statementToAdd = m_DomainEntitiesProvider.CreateSequoiaEntity<IStockItemAiStatement>();
            m_WrappedStockRecordItem.StockItemAiStatements.Add(statementToAdd);

            var viewObject = new StockItemAiStatementViewObject(statementToAdd);
            StockItemAiStatements.Add(viewObject);
            return viewObject;
        }

        public void RemoveStockItemAiStatement(StockItemAiStatementViewObject itemToRemove)
        {
            // The domain entity is removed first, then the view object. The view object is found
            // in the list by its own equality, so the caller should pass an instance taken from
            // StockItemAiStatements.
            m_WrappedStockRecordItem.StockItemAiStatements.Remove(itemToRemove.WrappedEntity as IStockItemAiStatement);
            StockItemAiStatements.Remove(itemToRemove);
        }

        public StockItemDocumentViewObject AddStockItemDocument()
        {
            // Mirrors AddStockItemAiStatement: create the entity, add it to the wrapped
            // collection, then wrap it and add it to the view list.
            IStockItemDocument documentToAdd = m_DomainEntitiesProvider.CreateSequoiaEntity<IStockItemDocument>();
            m_WrappedStockRecordItem.StockItemDocuments.Add(documentToAdd);

            var viewObject = new StockItemDocumentViewObject(documentToAdd);
            StockItemDocuments.Add(viewObject);
            return viewObject;
        }

        public void RemoveStockItemDocument(StockItemDocumentViewObject itemToRemove)
        {
            // Mirrors RemoveStockItemAiStatement: remove from the wrapped collection first, then
            // from the view list.
            m_WrappedStockRecordItem.StockItemDocuments.Remove(itemToRemove.WrappedEntity as IStockItemDocument);
            StockItemDocuments.Remove(itemToRemove);
        }

        #endregion // Constructor

        /// <summary>
        /// Validation runs only while IsValidated is false. Otherwise the stored ValidationErrors
        /// are returned unchanged, and that list can be null if validation never ran.
        /// </summary>
        public IList<IValidationError> Validate(ValidationContext context, ISynchronizeInvoke uiContext)
        {
            if (IsValidated == false)
            {
                // Goes through WrappedEntity, so a missing associated stock item is created before
                // validation. ToList fixes the results so that Any and later reads do not
                // enumerate the validation again, and the new list instance always raises
                // ValidationErrors.
                ValidationErrors = WrappedEntity.Validate(context).ToList();
                // An empty error list gives true and any error gives false. The setter raises
                // IsValid only if this differs from the previous value.
                IsValid = !ValidationErrors.Any();

                // IsValid is raised again here even when it did not change, so bound controls
                // refresh after every validation run.
                if (PropertyChanged != null)
                {
                    if (uiContext != null)
                    {
                        // When a UI synchronisation object is supplied, this raise is handed to it
                        // through SafeInvokeAsync. The events raised by the setters above still
                        // fire on the calling thread.
                        uiContext.SafeInvokeAsync(
                            x => PropertyChanged(this, new PropertyChangedEventArgs(this.GetMemberName(y => y.IsValid))));
                    }
                    else
                    {
                        // Without a UI context, the event is raised directly on the calling
                        // thread.
                        PropertyChanged(this, new PropertyChangedEventArgs(this.GetMemberName(x => x.IsValid)));
                    }
                }
            }

            // Returns the stored list, so the caller gets the same instance that ValidationErrors
            // exposes to bindings.
            return ValidationErrors;
        }
    }
}
