/*
 * Wraps one stock record item for a WinForms editor. Most scalar properties read and write
 * straight through to the wrapped entity or its associated stock item, raising PropertyChanged so
 * bound controls refresh. A few display strings (owner, depositor, formatted stock number,
 * warehouse, duty status) are copied into local fields only when ResetViewObject runs.
 * ResetViewObject also rebuilds four binding lists of child view objects from the entity's
 * collections, and the Add/Remove methods change the entity collection and the matching list
 * together so the two stay in step. Validate asks the entity for errors, caches them with an
 * IsValid flag, and can raise its notifications through a UI invoke context.
 */
using System.Collections.Generic;
using CYRETIX.Common;
using System;
using System.ComponentModel;
using System.Linq;
using CYRETIX.Common.Winforms;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.AopPatterns.Common;
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand;
using CYRETIX.Sequoia.Controls.WinForms.ValuationIndicatorControl;
using Microsoft.Practices.Composite.Events;

namespace CYRETIX.Sequoia.Client.CustomsWarehousing.StockItemRecordEditor
{
    /// <summary>
    /// The dirty flag, validation state and the child lists all live on this object, so anything
    /// that swaps the underlying record should go through ResetViewObject rather than setting
    /// WrappedEntity alone.
    /// </summary>
    public class StockItemRecordEditorViewObject : INotifyPropertyChanged, IHasDirtyData, IHostValuationIndicatorViewObject
    {
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Kept so that new child entities can be created in AddAiStatement and AddDocument, and
        /// handed on to each RemovalViewObject.
        /// </summary>
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        /// <summary>
        /// Not used directly here; it is only passed on to each RemovalViewObject this class
        /// builds.
        /// </summary>
        private readonly ISequoiaEntityLookupService m_LookupService;
        /// <summary>
        /// Each item wraps one entry of WrappedEntity.StockItemAiStatements. The list is readonly
        /// and is cleared and refilled in place, so bindings to it stay attached across resets.
        /// </summary>
        private readonly BindingList<AiStatementViewObject> m_AiStatements = new BindingList<AiStatementViewObject>();
        public BindingList<AiStatementViewObject> AiStatements
        {
            get { return m_AiStatements; }
        }

        /// <summary>
        /// Mirrors WrappedEntity.StockItemDocuments, one DocumentViewObject per document, rebuilt
        /// in ResetViewObject and changed through AddDocument and RemoveDocument.
        /// </summary>
        private readonly BindingList<DocumentViewObject> m_Documents = new BindingList<DocumentViewObject>();
        public BindingList<DocumentViewObject> Documents
        {
            get { return m_Documents; }
        }

        /// <summary>
        /// Mirrors WrappedEntity.StockRemovals. UpdateStockRemoval can also append entries here
        /// that are not added to the entity collection.
        /// </summary>
        private readonly BindingList<RemovalViewObject> m_Removals = new BindingList<RemovalViewObject>();
        public BindingList<RemovalViewObject> Removals
        {
            get { return m_Removals; }
        }

        /// <summary>
        /// Mirrors WrappedEntity.StockEvents, rebuilt on reset and extended through AddStockEvent.
        /// </summary>
        private readonly BindingList<StockEventViewObject> m_Events = new BindingList<StockEventViewObject>();
        public BindingList<StockEventViewObject> Events
        {
            get { return m_Events; }
        }

        /// <summary>
        /// Only handed to RemovalViewObject instances; this class publishes nothing through it
        /// itself.
        /// </summary>
        private readonly IEventAggregator m_EventAggregator;

        #region View Data

        /// <summary>
        /// Every pass-through property below dereferences this field, and many also dereference its
        /// AssociatedStockItem, so both must be non-null before any binding reads them.
        /// </summary>
        private IStockRecordItem m_WrappedEntity;

        public IStockRecordItem WrappedEntity
        {
            get { return m_WrappedEntity; }
            // The early return compares references, so assigning the same instance raises nothing
            // even if its data changed in the meantime. In that case, call UpdateAllProperties
            // instead.
            set
            {
                if (m_WrappedEntity == value) return;
                m_WrappedEntity = value;

                // One notification goes out for each pass-through property, so that bound controls
                // re-read them from the new entity. The local display fields and the child lists
                // are not refreshed here; ResetViewObject does that work after this setter has
                // run.
                RaisePropertyChanged(PropertyExtentions.NameOf(this, x => StockHeaderReference));
                RaisePropertyChanged(PropertyExtentions.NameOf(this, x => ProductCode));
                RaisePropertyChanged(PropertyExtentions.NameOf(this, x => Sku));
                RaisePropertyChanged(PropertyExtentions.NameOf(this, x => GoodsDescription));
                RaisePropertyChanged(PropertyExtentions.NameOf(this, x => CommodityCode));
                RaisePropertyChanged(PropertyExtentions.NameOf(this, x => CommodityAdditionalCode));
                RaisePropertyChanged(PropertyExtentions.NameOf(this, x => OriginCountry));
                RaisePropertyChanged(PropertyExtentions.NameOf(this, x => PreferentialOriginCountry));
                RaisePropertyChanged(PropertyExtentions.NameOf(this, x => IntoWarehouse));
                RaisePropertyChanged(PropertyExtentions.NameOf(this, x => SerialNumber));
                RaisePropertyChanged(PropertyExtentions.NameOf(this, x => InvoiceNumber));
                RaisePropertyChanged(PropertyExtentions.NameOf(this, x => PurchaseOrderNumber));
                RaisePropertyChanged(PropertyExtentions.NameOf(this, x => CurrencyCode));
                RaisePropertyChanged(PropertyExtentions.NameOf(this, x => Preference));
                RaisePropertyChanged(PropertyExtentions.NameOf(this, x => UnitPrice));
                RaisePropertyChanged(PropertyExtentions.NameOf(this, x => OriginalQuantity));
                RaisePropertyChanged(PropertyExtentions.NameOf(this, x => OriginalQuantityValue));
                RaisePropertyChanged(PropertyExtentions.NameOf(this, x => QuantityRemaining));
                RaisePropertyChanged(PropertyExtentions.NameOf(this, x => QuantityRemainingValue));
                RaisePropertyChanged(PropertyExtentions.NameOf(this, x => ValuationMethod));
                RaisePropertyChanged(PropertyExtentions.NameOf(this, x => ValuationAdjustmentCode));
                RaisePropertyChanged(PropertyExtentions.NameOf(this, x => ValuationAdjustmentPercentage));
                RaisePropertyChanged(PropertyExtentions.NameOf(this, x => ItemGrossMass));
                RaisePropertyChanged(PropertyExtentions.NameOf(this, x => ItemNetMass));
                RaisePropertyChanged(PropertyExtentions.NameOf(this, x => ItemNetMassRemaining));
                RaisePropertyChanged(PropertyExtentions.NameOf(this, x => ItemGrossMassRemaining));
                RaisePropertyChanged(PropertyExtentions.NameOf(this, x => AntiDumpingDutyPercent));
                RaisePropertyChanged(PropertyExtentions.NameOf(this, x => QuotaOrderNumber));
                RaisePropertyChanged(PropertyExtentions.NameOf(this, x => ItemThirdQuantity));
                RaisePropertyChanged(PropertyExtentions.NameOf(this, x => VatRate));
                RaisePropertyChanged(PropertyExtentions.NameOf(this, x => ValuationIndicators));
                RaisePropertyChanged(PropertyExtentions.NameOf(this, x => WrappedEntity));
            }
        }

        /// <summary>
        /// The only write in this file is the reset to false in ResetViewObject. The pass-through
        /// setters do not set it.
        /// </summary>
        private bool m_IsDirty;

        public bool IsDirty
        {
            get { return m_IsDirty; }
            // Raises a change only on a real transition, for example false to true. Setting true
            // twice notifies once.
            set
            {
                if (m_IsDirty == value) return;
                m_IsDirty = value;
                RaisePropertyChanged(PropertyExtentions.NameOf(this, x => IsDirty));
            }
        }

        /// <summary>
        /// Null until Validate runs or a caller assigns it. Validate sets it to true when the
        /// entity returns no errors and to false otherwise.
        /// </summary>
        private bool? m_IsValid;

        public bool? IsValid
        {
            get { return m_IsValid; }
            set
            {
                if (m_IsValid == value) return;
                m_IsValid = value;
                RaisePropertyChanged(PropertyExtentions.NameOf(this, x => IsValid));
            }
        }

        /// <summary>
        /// When true, Validate skips the entity and returns the cached ValidationErrors. Validate
        /// never sets this flag, so whoever sets it decides when the cache is used and must clear
        /// it to force a fresh check.
        /// </summary>
        private bool m_IsValidated;

        public bool IsValidated
        {
            get { return m_IsValidated; }
            set
            {
                if (m_IsValidated == value) return;
                m_IsValidated = value;
                RaisePropertyChanged(PropertyExtentions.NameOf(this, x => IsValidated));
            }
        }

        /// <summary>
        /// Validate writes the backing field directly and raises its own notifications, so this
        /// setter runs only for outside assignments. The check is by reference, so replacing the
        /// list with a new but equal one still notifies.
        /// </summary>
        private IList<IValidationError> m_ValidationErrors;

        public IList<IValidationError> ValidationErrors
        {
            get { return m_ValidationErrors; }
            set
            {
                if (m_ValidationErrors == value) return;
                m_ValidationErrors = value;
                RaisePropertyChanged(PropertyExtentions.NameOf(this, x => ValidationErrors));
            }
        }

        /// <summary>
        /// Reads and writes the entity's raw stock number. The formatted StockNumber property is a
        /// separate local string that is rebuilt only in ResetViewObject, so editing this does not
        /// change what StockNumber returns.
        /// </summary>
        public string StockHeaderReference
        {
            get { return WrappedEntity.StockNumber; }
            set
            {
                if (StockHeaderReference == value) return;
                WrappedEntity.StockNumber = value;

                // A change notification is raised under the StockNumber name as well as this
                // property's own name.
                RaisePropertyChanged(this.GetMemberName(x => x.StockNumber));
                RaisePropertyChanged(PropertyExtentions.NameOf(this, x => StockHeaderReference));
            }
        }

        /// <summary>
        /// Holds display text built in ResetViewObject from the entity's stock number and item
        /// number. It is not written back to the entity.
        /// </summary>
        private string m_StockNumber;

        public string StockNumber
        {
            get { return m_StockNumber; }
            set
            {
                if (m_StockNumber == value) return;
                m_StockNumber = value;
                RaisePropertyChanged(PropertyExtentions.NameOf(this, x => StockNumber));
                RaisePropertyChanged(this.GetMemberName(x => x.StockNumber));
            }
        }

        /// <summary>
        /// Copied from WrappedEntity.WarehouseAuthorisation on reset. Later edits here stay local
        /// to the view object.
        /// </summary>
        private string m_WarehouseIdentifier;

        public string WarehouseIdentifier
        {
            get { return m_WarehouseIdentifier; }
            set
            {
                if (m_WarehouseIdentifier == value) return;
                m_WarehouseIdentifier = value;
                RaisePropertyChanged(PropertyExtentions.NameOf(this, x => WarehouseIdentifier));
                RaisePropertyChanged(this.GetMemberName(x => x.WarehouseIdentifier));
            }
        }

        /// <summary>
        /// Set on reset to "Duty Paid" when WrappedEntity.DutyPaid is true and "Duty Unpaid"
        /// otherwise. Assigning other text does not change the entity flag.
        /// </summary>
        private string m_DutyPaidIndicator;

        public string DutyPaidIndicator
        {
            get { return m_DutyPaidIndicator; }
            set
            {
                if (m_DutyPaidIndicator == value) return;
                m_DutyPaidIndicator = value;
                RaisePropertyChanged(PropertyExtentions.NameOf(this, x => DutyPaidIndicator));
                RaisePropertyChanged(this.GetMemberName(x => x.DutyPaidIndicator));
            }
        }

        /// <summary>
        /// An empty string when the entity has no depositor, otherwise the depositor's Name at the
        /// time of the last reset.
        /// </summary>
        private string m_DepositorName;

        public string DepositorName
        {
            get { return m_DepositorName; }
            set
            {
                if (m_DepositorName == value) return;
                m_DepositorName = value;
                RaisePropertyChanged(PropertyExtentions.NameOf(this, x => DepositorName));
                RaisePropertyChanged(this.GetMemberName(x => x.DepositorName));
            }
        }

        /// <summary>
        /// The pass-through setters from here on share one pattern. They read the current value
        /// through the getter, return early when it is equal, write the entity, then raise change
        /// notifications so the control refreshes.
        /// </summary>
        public string ProductCode
        {
            get { return WrappedEntity.ProductCode; }
            set
            {
                // String comparison here is by value, so typing the same text again leaves the
                // entity untouched and raises nothing.
                if (ProductCode == value) return;
                WrappedEntity.ProductCode = value;
                RaisePropertyChanged(this.GetMemberName(x => x.ProductCode));
                RaisePropertyChanged(PropertyExtentions.NameOf(this, x => ProductCode));
            }
        }

        public string Sku
        {
            get { return WrappedEntity.Sku; }
            set
            {
                if (Sku == value) return;
                WrappedEntity.Sku = value;
                RaisePropertyChanged(this.GetMemberName(x => x.Sku));
                RaisePropertyChanged(PropertyExtentions.NameOf(this, x => Sku));
            }
        }

        public string GoodsDescription
        {
            get { return WrappedEntity.GoodsDescription; }
            set
            {
                if (GoodsDescription == value) return;
                WrappedEntity.GoodsDescription = value;
                RaisePropertyChanged(this.GetMemberName(x => x.GoodsDescription));
                RaisePropertyChanged(PropertyExtentions.NameOf(this, x => GoodsDescription));
            }
        }

        public string CommodityCode
        {
            get { return WrappedEntity.CommodityCode; }
            set
            {
                if (CommodityCode == value) return;
                WrappedEntity.CommodityCode = value;
                RaisePropertyChanged(this.GetMemberName(x => x.CommodityCode));
                RaisePropertyChanged(PropertyExtentions.NameOf(this, x => CommodityCode));
            }
        }

        public string CommodityAdditionalCode
        {
            get { return WrappedEntity.CommodityAdditionalCode; }
            set
            {
                if (CommodityAdditionalCode == value) return;
                WrappedEntity.CommodityAdditionalCode = value;
                RaisePropertyChanged(this.GetMemberName(x => x.CommodityAdditionalCode));
                RaisePropertyChanged(PropertyExtentions.NameOf(this, x => CommodityAdditionalCode));
            }
        }

        /// <summary>
        /// This and the other AssociatedStockItem pass-throughs write to the nested stock item
        /// object, not to the record item itself. Any other view bound to that stock item sees the
        /// change without a notification from here.
        /// </summary>
        public string OriginCountry
        {
            get { return WrappedEntity.AssociatedStockItem.OriginCountry; }
            set
            {
                if (OriginCountry == value) return;
                WrappedEntity.AssociatedStockItem.OriginCountry = value;
                RaisePropertyChanged(this.GetMemberName(x => x.OriginCountry));
                RaisePropertyChanged(PropertyExtentions.NameOf(this, x => OriginCountry));
            }
        }

        public string PreferentialOriginCountry
        {
            get { return WrappedEntity.AssociatedStockItem.CountryOfPreferentialOrigin; }
            set
            {
                if (PreferentialOriginCountry == value) return;
                WrappedEntity.AssociatedStockItem.CountryOfPreferentialOrigin = value;
                RaisePropertyChanged(this.GetMemberName(x => x.PreferentialOriginCountry));
                RaisePropertyChanged(PropertyExtentions.NameOf(this, x => PreferentialOriginCountry));
            }
        }

        /// <summary>
        /// An empty string when the entity has no owner. Like DepositorName it is a snapshot taken
        /// in ResetViewObject and is never written back.
        /// </summary>
        private string m_OwnerName;

        public string OwnerName
        {
            get { return m_OwnerName; }
            set
            {
                if (m_OwnerName == value) return;
                m_OwnerName = value;
                RaisePropertyChanged(PropertyExtentions.NameOf(this, x => OwnerName));
                RaisePropertyChanged(this.GetMemberName(x => x.OwnerName));
            }
        }

        /// <summary>
        /// DateTime equality compares ticks only, so a value that differs only in its Kind is
        /// treated as unchanged and is not written.
        /// </summary>
        public DateTime IntoWarehouse
        {
            get
            {
                return WrappedEntity.IntoWarehouseDateTime;
            }
            set
            {
                if (IntoWarehouse == value) return;
                WrappedEntity.IntoWarehouseDateTime = value;
                RaisePropertyChanged(this.GetMemberName(x => x.IntoWarehouse));
                RaisePropertyChanged(PropertyExtentions.NameOf(this, x => IntoWarehouse));
            }
        }

        public string SerialNumber
        {
            get { return WrappedEntity.SerialNumber; }
            set
            {
                if (SerialNumber == value) return;
                WrappedEntity.SerialNumber = value;
                RaisePropertyChanged(this.GetMemberName(x => x.SerialNumber));
                RaisePropertyChanged(PropertyExtentions.NameOf(this, x => SerialNumber));
            }
        }

        public string InvoiceNumber
        {
            get { return WrappedEntity.InvoiceNumber; }
            set
            {
                if (InvoiceNumber == value) return;
                WrappedEntity.InvoiceNumber = value;
                RaisePropertyChanged(this.GetMemberName(x => x.InvoiceNumber));
                RaisePropertyChanged(PropertyExtentions.NameOf(this, x => InvoiceNumber));
            }
        }

        public string PurchaseOrderNumber
        {
            get { return WrappedEntity.PurchaseOrder; }
            set
            {
                if (PurchaseOrderNumber == value) return;
                WrappedEntity.PurchaseOrder = value;
                RaisePropertyChanged(this.GetMemberName(x => x.PurchaseOrderNumber));
                RaisePropertyChanged(PropertyExtentions.NameOf(this, x => PurchaseOrderNumber));
            }
        }

        public string CurrencyCode
        {
            get { return WrappedEntity.AssociatedStockItem.Currency; }
            set
            {
                if (CurrencyCode == value) return;
                WrappedEntity.AssociatedStockItem.Currency = value;
                RaisePropertyChanged(this.GetMemberName(x => x.CurrencyCode));
                RaisePropertyChanged(PropertyExtentions.NameOf(this, x => CurrencyCode));
            }
        }

        public string Preference
        {
            get { return WrappedEntity.AssociatedStockItem.PreferenceCode; }
            set
            {
                if (Preference == value) return;
                WrappedEntity.AssociatedStockItem.PreferenceCode = value;
                RaisePropertyChanged(this.GetMemberName(x => x.Preference));
                RaisePropertyChanged(PropertyExtentions.NameOf(this, x => Preference));
            }
        }

        /// <summary>
        /// Decimal equality ignores scale, so 1.5 and 1.50 count as equal. Entering the second over
        /// the first leaves the entity value and its scale as they were.
        /// </summary>
        public decimal UnitPrice
        {
            get { return WrappedEntity.UnitPrice; }
            set
            {
                if (UnitPrice == value) return;
                WrappedEntity.UnitPrice = value;
                RaisePropertyChanged(this.GetMemberName(x => x.UnitPrice));
                RaisePropertyChanged(PropertyExtentions.NameOf(this, x => UnitPrice));
            }
        }

        /// <summary>
        /// Maps to the entity's QuantityIntoWarehouse. QuantityRemaining below is stored separately
        /// and is not recomputed when this changes.
        /// </summary>
        public decimal OriginalQuantity
        {
            get { return WrappedEntity.QuantityIntoWarehouse; }
            set
            {
                if (OriginalQuantity == value) return;
                WrappedEntity.QuantityIntoWarehouse = value;
                RaisePropertyChanged(this.GetMemberName(x => x.OriginalQuantity));
                RaisePropertyChanged(PropertyExtentions.NameOf(this, x => OriginalQuantity));
            }
        }

        /// <summary>
        /// Maps to ValueIntoWarehouse. It is set on its own and is not derived here from UnitPrice
        /// times OriginalQuantity.
        /// </summary>
        public decimal OriginalQuantityValue
        {
            get { return WrappedEntity.ValueIntoWarehouse; }
            set
            {
                if (OriginalQuantityValue == value) return;
                WrappedEntity.ValueIntoWarehouse = value;
                RaisePropertyChanged(this.GetMemberName(x => x.OriginalQuantityValue));
                RaisePropertyChanged(PropertyExtentions.NameOf(this, x => OriginalQuantityValue));
            }
        }

        /// <summary>
        /// Written straight to the entity with no check against OriginalQuantity, so nothing here
        /// stops a remaining quantity above the amount that came in.
        /// </summary>
        public decimal QuantityRemaining
        {
            get { return WrappedEntity.QuantityRemaining; }
            set
            {
                if (QuantityRemaining == value) return;
                WrappedEntity.QuantityRemaining = value;
                RaisePropertyChanged(this.GetMemberName(x => x.QuantityRemaining));
                RaisePropertyChanged(PropertyExtentions.NameOf(this, x => QuantityRemaining));
            }
        }

        public decimal QuantityRemainingValue
        {
            get { return WrappedEntity.ValueRemaining; }
            set
            {
                if (QuantityRemainingValue == value) return;
                WrappedEntity.ValueRemaining = value;
                RaisePropertyChanged(this.GetMemberName(x => x.QuantityRemainingValue));
                RaisePropertyChanged(PropertyExtentions.NameOf(this, x => QuantityRemainingValue));
            }
        }

        public string ValuationMethod
        {
            get { return WrappedEntity.AssociatedStockItem.ValuationMethod; }
            set
            {
                if (ValuationMethod == value) return;
                WrappedEntity.AssociatedStockItem.ValuationMethod = value;
                RaisePropertyChanged(this.GetMemberName(x => x.ValuationMethod));
                RaisePropertyChanged(PropertyExtentions.NameOf(this, x => ValuationMethod));
            }
        }

        /// <summary>
        /// Filled by outside code with the choices for ValuationMethod. Only a new list instance
        /// raises a notification; adding to the existing list does not.
        /// </summary>
        private IList<ValuationMethodLookupViewObject> m_AvailableValuationMethods;

        public IList<ValuationMethodLookupViewObject> AvailableValuationMethods
        {
            get { return m_AvailableValuationMethods; }
            set
            {
                if (m_AvailableValuationMethods == value) return;
                m_AvailableValuationMethods = value;
                RaisePropertyChanged(PropertyExtentions.NameOf(this, x => AvailableValuationMethods));
            }
        }

        public string ValuationAdjustmentCode
        {
            get { return WrappedEntity.AssociatedStockItem.ValuationAdjustmentCode; }
            set
            {
                if (ValuationAdjustmentCode == value) return;
                WrappedEntity.AssociatedStockItem.ValuationAdjustmentCode = value;
                RaisePropertyChanged(this.GetMemberName(x => x.ValuationAdjustmentCode));
                RaisePropertyChanged(PropertyExtentions.NameOf(this, x => ValuationAdjustmentCode));
            }
        }

        /// <summary>
        /// Filled by outside code with the choices for ValuationAdjustmentCode. As with the methods
        /// list, only replacing the reference notifies.
        /// </summary>
        private IList<ValuationAdjustmentLookupViewObject> m_AvailableValuationAdjustments;

        public IList<ValuationAdjustmentLookupViewObject> AvailableValuationAdjustments
        {
            get { return m_AvailableValuationAdjustments; }
            set
            {
                if (m_AvailableValuationAdjustments == value) return;
                m_AvailableValuationAdjustments = value;
                RaisePropertyChanged(PropertyExtentions.NameOf(this, x => AvailableValuationAdjustments));
            }
        }

        private ValuationAdjustmentLookupViewObject m_SelectedValuationAdjustmentCode;

        /// <summary>
        /// Stored on the record item, while the matching adjustment code is stored on
        /// AssociatedStockItem. The two are set independently and are not cross-checked here.
        /// </summary>
        public decimal? ValuationAdjustmentPercentage
        {
            get { return WrappedEntity.ValuationAdjustmentPercentage; }
            set
            {
                // Nullable comparison treats two nulls as equal and null against a value as
                // different. Clearing an empty field therefore does nothing, while clearing a
                // filled one writes null.
                if (ValuationAdjustmentPercentage == value) return;
                WrappedEntity.ValuationAdjustmentPercentage = value;
                RaisePropertyChanged(this.GetMemberName(x => x.ValuationAdjustmentPercentage));
                RaisePropertyChanged(PropertyExtentions.NameOf(this, x => ValuationAdjustmentPercentage));
            }
        }

        #region Weights

        /// <summary>
        /// The four mass properties are independent pass-throughs. Net and gross, original and
        /// remaining, are not kept consistent with each other in this class.
        /// </summary>
        public decimal? ItemGrossMass
        {
            get { return WrappedEntity.ItemGrossMass; }
            set
            {
                if (ItemGrossMass == value) return;
                WrappedEntity.ItemGrossMass = value;
                RaisePropertyChanged(this.GetMemberName(x => x.ItemGrossMass));
                RaisePropertyChanged(PropertyExtentions.NameOf(this, x => ItemGrossMass));
            }
        }

        public decimal? ItemNetMass
        {
            get { return WrappedEntity.ItemNetMass; }
            set
            {
                if (ItemNetMass == value) return;
                WrappedEntity.ItemNetMass = value;
                RaisePropertyChanged(this.GetMemberName(x => x.ItemNetMass));
                RaisePropertyChanged(PropertyExtentions.NameOf(this, x => ItemNetMass));
            }
        }

        public decimal? ItemNetMassRemaining
        {
            get { return WrappedEntity.ItemNetMassRemaining; }
            set
            {
                if (ItemNetMassRemaining == value) return;
                WrappedEntity.ItemNetMassRemaining = value;
                RaisePropertyChanged(this.GetMemberName(x => x.ItemNetMassRemaining));
                RaisePropertyChanged(PropertyExtentions.NameOf(this, x => ItemNetMassRemaining));
            }
        }

        public decimal? ItemGrossMassRemaining
        {
            get { return WrappedEntity.ItemGrossMassRemaining; }
            set
            {
                if (ItemGrossMassRemaining == value) return;
                WrappedEntity.ItemGrossMassRemaining = value;
                RaisePropertyChanged(this.GetMemberName(x => x.ItemGrossMassRemaining));
                RaisePropertyChanged(PropertyExtentions.NameOf(this, x => ItemGrossMassRemaining));
            }
        }
        #endregion

        /// <summary>
        /// The null-or-equal check and the write-then-notify order match the other nullable decimal
        /// properties.
        /// </summary>
        public decimal? AntiDumpingDutyPercent
        {
            get { return WrappedEntity.AntiDumpingDutyPercent; }
            set
            {
                if (AntiDumpingDutyPercent == value) return;
                WrappedEntity.AntiDumpingDutyPercent = value;
                RaisePropertyChanged(this.GetMemberName(x => x.AntiDumpingDutyPercent));
                RaisePropertyChanged(PropertyExtentions.NameOf(this, x => AntiDumpingDutyPercent));
            }
        }

        public string QuotaOrderNumber
        {
            get { return WrappedEntity.QuotaOrderNumber; }
            set
            {
                if (QuotaOrderNumber == value) return;
                WrappedEntity.QuotaOrderNumber = value;
                RaisePropertyChanged(this.GetMemberName(x => x.QuotaOrderNumber));
                RaisePropertyChanged(PropertyExtentions.NameOf(this, x => QuotaOrderNumber));
            }
        }

        public decimal? ItemThirdQuantity
        {
            get { return WrappedEntity.ItemThirdQuantity; }
            set
            {
                if (ItemThirdQuantity == value) return;
                WrappedEntity.ItemThirdQuantity = value;
                RaisePropertyChanged(this.GetMemberName(x => x.ItemThirdQuantity));
                RaisePropertyChanged(PropertyExtentions.NameOf(this, x => ItemThirdQuantity));
            }
        }

        public string VatRate
        {
            get { return WrappedEntity.AssociatedStockItem.VatRate; }
            set
            {
                if (VatRate == value) return;
                WrappedEntity.AssociatedStockItem.VatRate = value;
                RaisePropertyChanged(this.GetMemberName(x => x.VatRate));
                RaisePropertyChanged(PropertyExtentions.NameOf(this, x => VatRate));
            }
        }

        /// <summary>
        /// Also written by the ValuationIndicatorViewObject hosted by this object, which receives
        /// this instance in the constructor.
        /// </summary>
        public string ValuationIndicators
        {
            get { return WrappedEntity.AssociatedStockItem.ValuationIndicators; }
            set
            {
                if (ValuationIndicators == value) return;
                WrappedEntity.AssociatedStockItem.ValuationIndicators = value;
                RaisePropertyChanged(this.GetMemberName(x => x.ValuationIndicators));
                RaisePropertyChanged(PropertyExtentions.NameOf(this, x => ValuationIndicators));
            }
        }

        private ValuationIndicatorViewObject m_ValuationIndicatorViewObject;

        /// <summary>
        /// Assigned once, in the constructor. The private setter keeps callers from replacing it,
        /// and the instance survives every ResetViewObject.
        /// </summary>
        public ValuationIndicatorViewObject ValuationIndicatorViewObject
        {
            get { return m_ValuationIndicatorViewObject; }
            private set
            {
                if (m_ValuationIndicatorViewObject == value) return;
                m_ValuationIndicatorViewObject = value;
                RaisePropertyChanged(PropertyExtentions.NameOf(this, x => ValuationIndicatorViewObject));
            }
        }
        #endregion View Data

        /// <summary>
        /// Dependencies are stored before ResetViewObject runs because the reset builds
        /// RemovalViewObjects that need the provider, lookup service and event aggregator. The
        /// indicator view object is created before the reset so it exists when UpdateAllProperties
        /// notifies its property.
        /// </summary>
        public StockItemRecordEditorViewObject(IStockRecordItem realStockRecord,
                                               IDomainEntitiesProvider domainEntitiesProvider, 
                                               ISequoiaEntityLookupService lookupService, 
                                               IEventAggregator eventAggregator)
        {
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_LookupService = lookupService;
            m_EventAggregator = eventAggregator;

            ValuationIndicatorViewObject = new ValuationIndicatorViewObject(this);
            ResetViewObject(realStockRecord);
        }

        /// <summary>
        /// Used both at construction and to reload after outside changes. It first swaps the
        /// entity, then recomputes the local display strings, then rebuilds all four child lists,
        /// and finally notifies every property and clears the dirty flag.
        /// </summary>
        public void ResetViewObject(IStockRecordItem realStockRecord)
        {
            WrappedEntity = realStockRecord;

            // Owner and Depositor may be null. Each then falls back to an empty string rather than
            // leaving the field null for bindings.
            OwnerName = WrappedEntity.Owner == null ? string.Empty : WrappedEntity.Owner.Name;
            DepositorName = WrappedEntity.Depositor == null ? string.Empty : WrappedEntity.Depositor.Name;

            // The item number is zero-padded to eight characters. For example, stock number 123
            // and item number 45 give "W123-L00000045". PadLeft never truncates, so a nine-digit
            // item number is shown in full.
            StockNumber = string.Format("W{0}-L{1}", WrappedEntity.StockNumber, 
                                                     WrappedEntity.ItemNumber.ToString().PadLeft(8, '0'));

            WarehouseIdentifier =  WrappedEntity.WarehouseAuthorisation;
            DutyPaidIndicator = WrappedEntity.DutyPaid ? "Duty Paid" : "Duty Unpaid";

            // Recreate all the ai statement and document lists to make sure we're up to date
            m_AiStatements.Clear();
            foreach (var aiStatement in WrappedEntity.StockItemAiStatements)
            {
                m_AiStatements.Add(new AiStatementViewObject(aiStatement));
            }

            // Each list is cleared before refilling, so view objects from the previous entity do
            // not linger. Clear and each Add raise BindingList change events for bound grids.
            m_Documents.Clear();
            foreach (var document in WrappedEntity.StockItemDocuments)
            {
                m_Documents.Add(new DocumentViewObject(document));
            }

            m_Removals.Clear();
            foreach (var removal in WrappedEntity.StockRemovals)
            {
                // Unlike the other child view objects, each removal gets the shared services so it
                // can work with lookups and events on its own.
                m_Removals.Add(new RemovalViewObject(removal, m_DomainEntitiesProvider, m_LookupService, m_EventAggregator));
            }

            m_Events.Clear();
            foreach (var movementplatform in WrappedEntity.StockEvents)
            {
                m_Events.Add(new StockEventViewObject(movementplatform));
            }

            // Raised after the lists and local strings are final, so every binding reads the
            // completed state. It re-notifies properties that the WrappedEntity setter already
            // announced.
            UpdateAllProperties();

            IsDirty = false; // Rehydrating from realStockRecord changes setters which sets dirty to true, so have to make sure its reset here
        }

        #region Collection Object Creation Methods

        /// <summary>
        /// Returns the cached errors when IsValidated is true, and otherwise asks the entity.
        /// ToList takes a snapshot, so later changes to the entity do not alter the stored list
        /// until Validate runs again with IsValidated false.
        /// </summary>
        public IList<IValidationError> Validate(ValidationContext context, ISynchronizeInvoke uiContext)
        {
            if (IsValidated)
                return ValidationErrors;

            m_ValidationErrors = WrappedEntity.Validate(context).ToList();
            // An empty error list gives IsValid true, and one or more errors give false. For
            // example, two errors from the entity leave IsValid false and ValidationErrors with
            // two entries.
            m_IsValid = !m_ValidationErrors.Any();

            // The backing fields were set directly, skipping the setters, so notifications are
            // raised here by hand. When nothing is subscribed the updated values are simply
            // returned.
            if (PropertyChanged != null)
            {
                if (uiContext != null)
                {
                   // With a UI context, the two notifications are passed to it through
                   // SafeInvokeAsync, so they may arrive after this method has returned.
                   uiContext.SafeInvokeAsync(x =>
                   {
                       RaisePropertyChanged(this.GetMemberName(y => y.ValidationErrors));
                       RaisePropertyChanged(this.GetMemberName(y => y.IsValid));
                   });
                }
                else
                {
                    // Without a UI context the notifications are raised straight away on the
                    // calling thread.
                    PropertyChanged(this, new PropertyChangedEventArgs(this.GetMemberName(x => x.ValidationErrors)));
                    PropertyChanged(this, new PropertyChangedEventArgs(this.GetMemberName(x => x.IsValid)));                                        
                }
                
            }

            return ValidationErrors;
        }

        /// <summary>
        /// The new entity gets its Parent set and is added to the entity collection before its view
        /// object is added to the bound list. That way, by the time the grid sees the row, the
        /// entity is already attached. The returned view object lets the caller select or edit the
        /// new row.
        /// </summary>
        public AiStatementViewObject AddAiStatement()
        {
            var newAiStatement = m_DomainEntitiesProvider.CreateSequoiaEntity<IStockItemAiStatement>();
            newAiStatement.Parent = WrappedEntity;
            WrappedEntity.StockItemAiStatements.Add(newAiStatement);
            var aiStatementVo = new AiStatementViewObject(newAiStatement);
            m_AiStatements.Add(aiStatementVo);
            return aiStatementVo;
        }

        /// <summary>
        /// Follows the same create, parent, attach, wrap and append sequence as AddAiStatement, for
        /// documents.
        /// </summary>
        public DocumentViewObject AddDocument()
        {
            var newDocument = m_DomainEntitiesProvider.CreateSequoiaEntity<IStockItemDocument>();
            newDocument.Parent = WrappedEntity;
            WrappedEntity.StockItemDocuments.Add(newDocument);
            var newDocumentVo = new DocumentViewObject(newDocument);
            m_Documents.Add(newDocumentVo);
            return newDocumentVo;
        }

        /// <summary>
        /// The item is removed from the entity collection and from the bound list together, so the
        /// editor and the record stay in step. IsDirty is left unchanged.
        /// </summary>
        public void RemoveDocument(DocumentViewObject itemToRemove)
        {
            WrappedEntity.StockItemDocuments.Remove(itemToRemove.WrappedEntity as IStockItemDocument);
            m_Documents.Remove(itemToRemove);
        }

        public void RemoveAiStatement(AiStatementViewObject itemToRemove)
        {
            WrappedEntity.StockItemAiStatements.Remove(itemToRemove.WrappedEntity as IStockItemAiStatement);
            m_AiStatements.Remove(itemToRemove);
        }

        /// <summary>
        /// The event entity is supplied by the caller rather than created here, and no Parent is
        /// set on it, unlike the statements and documents.
        /// </summary>
        public StockEventViewObject AddStockEvent(IStockRecordEvent stockRecordEvent)
        {
            WrappedEntity.StockEvents.Add(stockRecordEvent);
            var eventViewObject = new StockEventViewObject(stockRecordEvent);
            m_Events.Add(eventViewObject);
            return eventViewObject;
        }

        /// <summary>
        /// Drops the removal from the entity collection and from the view list, mirroring
        /// RemoveDocument.
        /// </summary>
        public void RemoveStockRemoval(RemovalViewObject itemToRemove)
        {
            WrappedEntity.StockRemovals.Remove(itemToRemove.WrappedEntity as IStockRemoval);
            m_Removals.Remove(itemToRemove);
        }

        /// <summary>
        /// The match is made on the view object's EntityId against the removal's Id. A found view
        /// object is refreshed in place, and its wrapped entity is not replaced.
        /// </summary>
        public void UpdateStockRemoval(IStockRemoval updatedRemoval)
        {
            var removalViewObject = Removals.FirstOrDefault(x => x.EntityId == updatedRemoval.Id);
            if (removalViewObject == null)
            {
                // seems it did not exist in the ui, so add it.
                removalViewObject = CreateRemovalViewObject(updatedRemoval);
            }

            // Called in both branches so that a newly created view object also pushes all its
            // values to the bindings.
            removalViewObject.UpdateAllProperties();
        }

        /// <summary>
        /// The new view object is appended to Removals only. WrappedEntity.StockRemovals is not
        /// changed by this path.
        /// </summary>
        private RemovalViewObject CreateRemovalViewObject(IStockRemoval updatedRemoval)
        {
            var added = new RemovalViewObject(updatedRemoval, m_DomainEntitiesProvider, m_LookupService, 
                                              m_EventAggregator);

            Removals.Add(added);
            return added;
        }
        #endregion Collection Object Creation Methods

        /// <summary>
        /// Copying the delegate to a local means an unsubscribe between the null check and the call
        /// cannot leave a null delegate to invoke.
        /// </summary>
        private void RaisePropertyChanged(string propertyName)
        {
            // ReSharper disable PossibleNullReferenceException
            var handler = PropertyChanged;
            if (handler != null)
                handler(this, new PropertyChangedEventArgs(propertyName));
            // ReSharper restore PossibleNullReferenceException
        }

        /// <summary>
        /// Uses reflection to raise a change for every public property returned by GetProperties,
        /// which includes the lists and the flags. A form bound to any of them therefore re-reads
        /// everything.
        /// </summary>
        public void UpdateAllProperties()
        {
            foreach (var property in GetType().GetProperties())
            {
                RaisePropertyChanged(property.Name);
            }
        }
    }
}
