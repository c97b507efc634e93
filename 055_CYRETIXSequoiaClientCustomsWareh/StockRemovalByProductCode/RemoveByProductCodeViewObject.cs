/*
 * Holds the editable state of a stock removal by product code for data binding, and checks that
 * state before it is used. Each public property setter raises PropertyChanged through
 * OnPropertyChanged, and several setters feed others: choosing a warehouse site fills the site
 * display and lookup, a lone entry in WarehouseSites is selected automatically, clearing
 * ProductCode drops StockItemProductCode, and SelectedCpcCode is derived from CpcCodes and
 * CpcCodeDisplay. The constructor supplies empty collections and ClearData resets the per-removal
 * inputs. Validate runs a fixed series of checks, each appending an alert to one shared error
 * list, and returns that list.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using CYRETIX.Sequoia.Client.CustomsWarehousing.DataModel;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Validation;
using FensaFen.Util;

#endregion

namespace CYRETIX.Sequoia.Client.CustomsWarehousing.StockRemovalByProductCode
{
    /// <summary>
    /// Removes a stock item from the warehouse system.
    /// </summary>
    public class RemoveByProductCodeViewObject : INotifyPropertyChanged
    {
        /// <summary>
        /// Backing fields for the properties below. Each setter writes its field only when the new
        /// value differs, then raises PropertyChanged with the property's name, so assigning an
        /// equal value produces no notification.
        /// </summary>
        private Guid m_DepositorId;
        private IAccountLookup m_Depositor;
        private string m_DepositorDisplayName;
        private Guid m_OwnerId;
        private IAccountLookup m_Owner;
        private string m_OwnerDisplayName;
        private ICountryLookup m_DestinationCountryLookup;
        private Guid m_DestinationCountryId;
        private string m_DestinationCountryDisplayName;
        private decimal? m_Quantity;
        private string m_RemovalReference;
        private string m_SelectedSiteDisplay;
        private string m_WarehouseId;
        private string m_ProductCode;
        private string m_CpcCodeDisplay;
        private DateTime m_RemovalDate;
        private Guid m_WarehouseValueCurrencyId;
        private ICurrencyLookup m_WarehouseValueCurrencyLookup;
        private string m_WarehouseValueCurrencyDisplay;
        private decimal? m_Value;
        private string m_Epu;
        private string m_EntryNumber;
        private DateTime? m_EntryDate;
        private string m_MovementReferenceNumber;
        /// <summary>
        /// Filled from DestinationCountryLookup.CountryName and kept apart from
        /// m_DestinationCountryDisplayName, which ClearData sets directly.
        /// </summary>
        private string m_DestinationCountryNameDisplayName;
        private IWarehouseSiteLookup m_SelectedSite;
        /// <summary>
        /// The chosen site row; setting it through SelectedWarehouseSite also rewrites
        /// m_SelectedSiteDisplay and m_SelectedSite.
        /// </summary>
        private WarehouseSiteViewObject m_SelectedWarehouseSite;
        private IList<WarehouseSiteViewObject> m_WarehouseSites;
        private IStockItemProductCode m_StockItemProductCode;
        private IList<IStockItemProductCode> m_AvailableProductCodes;
        private IList<ICpcCodeLookup> m_CpcCodes;
        private BindingList<AvailableStockItemViewObject> m_AvailableStock;

        /// <summary>
        /// Raised only through OnPropertyChanged.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Depositor of the stock item.
        /// </summary>
        public Guid DepositorId
        {
            get { return m_DepositorId; }
            set
            {
                // Guids compare by value, so re-assigning the same id is ignored.
                if (m_DepositorId == value)
                    return;
                m_DepositorId = value;
                OnPropertyChanged("DepositorId");
            }
        }

        public IAccountLookup Depositor
        {
            get { return m_Depositor; }
            set
            {
                // Lookups compare by reference, so a different instance with identical content
                // still counts as a change and raises a notification.
                if (ReferenceEquals(m_Depositor, value))
                    return;
                m_Depositor = value;
                OnPropertyChanged("Depositor");
            }
        }

        public string DepositorDisplayName
        {
            get { return m_DepositorDisplayName; }
            set
            {
                // Ordinal, case-sensitive comparison; null and empty are different values, so
                // changing null to "" still raises a notification.
                if (string.Equals(m_DepositorDisplayName, value, StringComparison.Ordinal))
                    return;
                m_DepositorDisplayName = value;
                OnPropertyChanged("DepositorDisplayName");
            }
        }

        /// <summary>
        /// Owner / Customer of the stock item.
        /// </summary>
        public Guid OwnerId
        {
            get { return m_OwnerId; }
            set
            {
                if (m_OwnerId == value)
                    return;
                m_OwnerId = value;
                OnPropertyChanged("OwnerId");
            }
        }

        public IAccountLookup Owner
        {
            get { return m_Owner; }
            set
            {
                if (ReferenceEquals(m_Owner, value))
                    return;
                m_Owner = value;
                OnPropertyChanged("Owner");
            }
        }

        public string OwnerDisplayName
        {
            get { return m_OwnerDisplayName; }
            set
            {
                if (string.Equals(m_OwnerDisplayName, value, StringComparison.Ordinal))
                    return;
                m_OwnerDisplayName = value;
                OnPropertyChanged("OwnerDisplayName");
            }
        }


        /// <summary>
        /// Unique reference relevant to the depositor.
        /// </summary>
        public string RemovalReference
        {
            get { return m_RemovalReference; }
            set
            {
                if (string.Equals(m_RemovalReference, value, StringComparison.Ordinal))
                    return;
                m_RemovalReference = value;
                OnPropertyChanged("RemovalReference");
            }
        }

        public IList<WarehouseSiteViewObject> WarehouseSites
        {
            get { return m_WarehouseSites; }
            set
            {
                if (ReferenceEquals(WarehouseSites, value))
                    return;
                m_WarehouseSites = value;
                // A single site is selected automatically, which cascades into SelectedSiteDisplay
                // and SelectedSite; their notifications fire before "WarehouseSites". With zero or
                // several sites the previous selection is left as it was.
                if (m_WarehouseSites.Count == 1)
                    SelectedWarehouseSite = m_WarehouseSites[0];
                OnPropertyChanged("WarehouseSites");
            }
        }

        public WarehouseSiteViewObject SelectedWarehouseSite
        {
            get { return m_SelectedWarehouseSite; }
            set
            {
                if (ReferenceEquals(m_SelectedWarehouseSite, value))
                    return;
                m_SelectedWarehouseSite = value;
                // Raised before the derived display and lookup are updated, so a handler reading
                // SelectedSite at this point still sees the old site.
                OnPropertyChanged("SelectedWarehouseSite");
                // A null selection gives an empty display and a null SelectedSite, which
                // ValidateSite then reports.
                SelectedSiteDisplay = value != null ? value.SiteName : string.Empty;
                SelectedSite = value != null ? value.WarehouseSite : null;
            }
        }

        public IWarehouseSiteLookup SelectedSite
        {
            get { return m_SelectedSite; }
            set
            {
                if (ReferenceEquals(m_SelectedSite, value))
                    return;
                m_SelectedSite = value;
                OnPropertyChanged("SelectedSite");
            }
        }

        public string SelectedSiteDisplay
        {
            get { return m_SelectedSiteDisplay; }
            set
            {
                if (string.Equals(m_SelectedSiteDisplay, value, StringComparison.Ordinal))
                    return;
                m_SelectedSiteDisplay = value;
                OnPropertyChanged("SelectedSiteDisplay");
            }
        }

        /// <summary>
        /// Warehouse ID to stock removal from.
        /// </summary>
        public string WarehouseId
        {
            get { return m_WarehouseId; }
            set
            {
                if (string.Equals(m_WarehouseId, value, StringComparison.Ordinal))
                    return;
                m_WarehouseId = value;
                OnPropertyChanged("WarehouseId");
            }
        }

        /// <summary>
        /// Product code to stock removal from.
        /// </summary>
        public string ProductCode
        {
            get { return m_ProductCode; }
            set
            {
                if (string.Equals(m_ProductCode, value, StringComparison.Ordinal))
                    return;
                m_ProductCode = value ;
                // Null or empty text also clears the resolved stock item product code; that
                // notification fires before "ProductCode".
                if (string.IsNullOrEmpty(value))
                    StockItemProductCode = null;
                OnPropertyChanged("ProductCode");
            }
        }

        public IList<IStockItemProductCode> AvailableProductCodes
        {
            get { return m_AvailableProductCodes; }
            set
            {
                if (ReferenceEquals(m_AvailableProductCodes, value))
                    return;
                m_AvailableProductCodes = value;
                OnPropertyChanged("AvailableProductCodes");
            }
        }

        /// <summary>
        /// Quantity to remove from warehouse.
        /// </summary>
        public decimal? Quantity
        {
            get { return m_Quantity; }
            set
            {
                // Equals on boxed nullable decimals treats two nulls as equal and compares
                // decimals by value, so changing 2.0 to 2.00 is ignored and the earlier scale is
                // kept.
                if (Equals(Quantity, value))
                    return;
                m_Quantity = value;
                OnPropertyChanged("Quantity");
            }
        }


        public IList<ICpcCodeLookup> CpcCodes

        {
            get { return m_CpcCodes; }
            set
            {
                if (ReferenceEquals(m_CpcCodes, value))
                    return;
                m_CpcCodes = value;
                // SelectedCpcCode is looked up in this list, so a new list can change the
                // selection even when CpcCodeDisplay stays the same.
                OnPropertyChanged("SelectedCpcCode");
                OnPropertyChanged("CpcCodes");
            }
        }

        public ICpcCodeLookup SelectedCpcCode { get
        {
            // Resolves the selection by matching each entry's Code against the stored code text
            // with ordinal string equality; returns the first match when codes repeat, and null
            // when none matches.
            return CpcCodes.FirstOrDefault(x => x.Code.Equals(m_CpcCodeDisplay));
        }
            set
            {
                // Interface-typed == compares references. Only the Code is stored, so the
                // selection is re-derived later: assigning a lookup whose code is absent from
                // CpcCodes sets CpcCodeDisplay, yet SelectedCpcCode then reads null.
                if (SelectedCpcCode == value) return;
                CpcCodeDisplay = value?.Code;
                // When the code text changed, CpcCodeDisplay has already raised this notification,
                // so listeners receive it twice.
                OnPropertyChanged("SelectedCpcCode");
            }
        }

        public string CpcCodeDisplay
        {
            get { return m_CpcCodeDisplay; }
            set
            {
                if (string.Equals(m_CpcCodeDisplay, value, StringComparison.Ordinal))
                    return;
                m_CpcCodeDisplay = value;
                // Raised first because the SelectedCpcCode getter reads this field.
                OnPropertyChanged("SelectedCpcCode");
                OnPropertyChanged("CpcCodeDisplay");
            }
        }

        public Guid DestinationCountryId
        {
            get { return m_DestinationCountryId; }
            set
            {
                if (m_DestinationCountryId == value)
                    return;
                m_DestinationCountryId = value;
                OnPropertyChanged("DestinationCountryId");
            }
        }

        /// <summary>
        /// Destination country for removal.
        /// </summary>
        public ICountryLookup DestinationCountryLookup
        {
            get { return m_DestinationCountryLookup; }
            set
            {
                if (ReferenceEquals(m_DestinationCountryLookup, value))
                    return;
                m_DestinationCountryLookup = value;
                // The name display updates and notifies before the lookup's own notification.
                // DestinationCountryId and DestinationCountryDisplayName are not touched here.
                DestinationCountryNameDisplayName = m_DestinationCountryLookup == null ? string.Empty : m_DestinationCountryLookup.CountryName;
                OnPropertyChanged("DestinationCountryLookup");
            }
        }

        public string DestinationCountryDisplayName
        {
            get { return m_DestinationCountryDisplayName; }
            set
            {
                if (string.Equals(m_DestinationCountryDisplayName, value, StringComparison.Ordinal))
                    return;
                m_DestinationCountryDisplayName = value;
                OnPropertyChanged("DestinationCountryDisplayName");
            }
        }

        public string DestinationCountryNameDisplayName
        {
            get { return m_DestinationCountryNameDisplayName; }
            set
            {
                if (string.Equals(m_DestinationCountryNameDisplayName, value, StringComparison.Ordinal))
                    return;
                m_DestinationCountryNameDisplayName = value;
                OnPropertyChanged("DestinationCountryNameDisplayName");
            }
        }

        /// <summary>
        /// Removal date
        /// </summary>
        public DateTime RemovalDate
        {
            get { return m_RemovalDate; }
            set
            {
                // DateTime equality compares ticks only, so values differing only in Kind count as
                // equal.
                if (Equals(m_RemovalDate, value))
                    return;
                m_RemovalDate = value;
                OnPropertyChanged("RemovalDate");
            }
        }

        public Guid WarehouseValueCurrencyId
        {
            get { return m_WarehouseValueCurrencyId; }
            set
            {
                if (m_WarehouseValueCurrencyId == value)
                    return;
                m_WarehouseValueCurrencyId = value;
                OnPropertyChanged("WarehouseValueCurrencyId");
            }
        }

        public ICurrencyLookup WarehouseValueCurrencyLookup
        {
            get { return m_WarehouseValueCurrencyLookup; }
            set
            {
                if (ReferenceEquals(m_WarehouseValueCurrencyLookup, value))
                    return;
                m_WarehouseValueCurrencyLookup = value;
                OnPropertyChanged("WarehouseValueCurrencyLookup");
            }
        }

        public string WarehouseValueCurrencyDisplay
        {
            get { return m_WarehouseValueCurrencyDisplay; }
            set
            {
                if (string.Equals(m_WarehouseValueCurrencyDisplay, value, StringComparison.Ordinal))
                    return;
                m_WarehouseValueCurrencyDisplay = value;
                OnPropertyChanged("WarehouseValueCurrencyDisplay");
            }
        }

        /// <summary>
        /// Stock value
        /// </summary>
        public decimal? Value
        {
            get { return m_Value; }
            set
            {
                if (Equals(Value, value))
                    return;
                m_Value = value;
                OnPropertyChanged("Value");
            }
        }

        public string Epu
        {
            get { return m_Epu; }
            set
            {
                if (string.Equals(m_Epu, value, StringComparison.Ordinal))
                    return;
                m_Epu = value;
                OnPropertyChanged("Epu");
            }
        }

        /// <summary>
        /// Entry Number
        /// </summary>
        public string EntryNumber
        {
            get { return m_EntryNumber; }
            set
            {
                if (string.Equals(m_EntryNumber, value, StringComparison.Ordinal))
                    return;
                m_EntryNumber = value;
                OnPropertyChanged("EntryNumber");
            }
        }

        /// <summary>
        /// Entry Date
        /// </summary>
        public DateTime? EntryDate
        {
            get { return m_EntryDate; }
            set
            {
                // Equals handles two nulls as equal, so clearing an already empty date raises
                // nothing.
                if (Equals(EntryDate, value))
                    return;
                m_EntryDate = value;
                OnPropertyChanged("EntryDate");
            }
        }

        /// <summary>
        /// Stock Movement Reference Number
        /// </summary>
        public string MovementReferenceNumber
        {
            get { return m_MovementReferenceNumber; }
            set
            {
                if (string.Equals(m_MovementReferenceNumber, value, StringComparison.Ordinal))
                    return;
                m_MovementReferenceNumber = value;
                OnPropertyChanged("MovementReferenceNumber");
            }
        }

        /// <summary>
        /// Stock Item product code associated with the transaction. Cleared when the product code is cleared.
        /// </summary>
        public IStockItemProductCode StockItemProductCode
        {
            get { return m_StockItemProductCode; }
            set
            {
                if (ReferenceEquals(m_StockItemProductCode, value))
                    return;
                // Besides direct assignment, the ProductCode setter resets this to null when the
                // product code is cleared.
                m_StockItemProductCode = value;
                OnPropertyChanged("StockItemProductCode");
            }
        }



        public BindingList<AvailableStockItemViewObject> AvailableStock
        {
            get { return m_AvailableStock; }
            set
            {
                if (ReferenceEquals(m_AvailableStock, value))
                    return;
                m_AvailableStock = value;
                OnPropertyChanged("AvailableStock");
            }
        }

        /// <summary>
        /// A single list reused by every Validate call; the AddError helper is the only thing that
        /// adds to it.
        /// </summary>
        private readonly IList<FailedValidationResult> m_ValidationErrors = new List<FailedValidationResult>();

        protected virtual void OnPropertyChanged(string propertyName)
        {
            // Copying the delegate to a local first means a handler removed between the null check
            // and the call cannot make the invocation fail.
            var handler = PropertyChanged;
            if (handler != null)
                handler(this, new PropertyChangedEventArgs(propertyName));
        }

        public RemoveByProductCodeViewObject()
        {
            // BindableList is assigned to a BindingList property, so it derives from BindingList.
            // Creating every collection here means ClearData's AvailableStock.Clear and the
            // SelectedCpcCode getter have lists to work on.
            AvailableStock = new BindableList<AvailableStockItemViewObject>();
            AvailableProductCodes = new List<IStockItemProductCode>();
            CpcCodes = new List<ICpcCodeLookup>();
            // An empty list triggers no automatic site selection.
            WarehouseSites = new List<WarehouseSiteViewObject>();
        }

        /// <summary>
        /// Resets the inputs of one removal. Depositor, the selected site, RemovalReference,
        /// DestinationCountryLookup and the lookup lists are not touched here, so they carry over
        /// to the next removal.
        /// </summary>
        public void ClearData()
        {
            // Empties the existing list in place, so bindings keep the same instance; the list
            // raises its own change events rather than PropertyChanged.
            AvailableStock.Clear();
            // StockItemProductCode is cleared through this setter only when ProductCode held text;
            // if it was already null the setter returns early.
            ProductCode = null;
            CpcCodeDisplay = null;
            DestinationCountryDisplayName = "GB";
            EntryDate = null;
            EntryNumber = null;
            Epu = null;
            MovementReferenceNumber = null;
            Quantity = null;
            Owner = null;
            OwnerDisplayName = null;
            // Includes the time of day; ValidateRemovalDate compares date parts only, so this
            // always passes that check on the same day.
            RemovalDate = DateTime.Now;
            Value = null;
            WarehouseValueCurrencyLookup = null;
            WarehouseValueCurrencyDisplay = null;
        }

        public IEnumerable<FailedValidationResult> Validate()
        {
            // Errors from the previous run are discarded first. The checks then run in this order,
            // which is also the order of the returned messages.
            m_ValidationErrors.Clear();
            ValidateDepositor();
            ValidateSite();
            ValidateProductCode();
            ValidateQuantity();
            ValidateCpc();
            ValidateDestinationCountry();
            ValidateRemovalDate();
            ValidateOwner();
            ValidateWarehouseCurrencyAndAmount();
            ValidateAvailableStock();
            // Returns the live field rather than a copy, so the next Validate call empties and
            // refills what an earlier caller still holds. An empty result means every check
            // passed.
            return m_ValidationErrors;
        }

        private void ValidateAvailableStock()
        {
            // A null AvailableStock is treated as no selection rather than failing.
            var selectedStockItems = AvailableStock?.Where(x => x.IsSelectedForRemoval)?.ToList() ?? new List<AvailableStockItemViewObject>();
            if (!selectedStockItems.Any())
                AddError("There are no stock items selected to remove");
            // Lifted comparison: Quantity 10 with selected removal quantities 4 and 6 sums to 10
            // and passes. A null Quantity never equals the sum, so it fails here as well as in
            // ValidateQuantity. With nothing selected the sum is 0, so a Quantity of 10 also fails
            // here.
            if (Quantity != selectedStockItems.Sum(x => x.RemovalQuantity))
                AddError("Sum of the selected stock items does not match the total quantity to remove");
        }

        private void ValidateWarehouseCurrencyAndAmount()
        {
            // A missing value is treated as zero, so an unset Value and an explicit 0 behave the
            // same.
            var value = Value ?? decimal.Zero;
            if (WarehouseValueCurrencyLookup != null && value > decimal.Zero)
                return;
            if (WarehouseValueCurrencyLookup == null && value == decimal.Zero)
                return;
            // The valid pairs were handled above. Example: currency set with value 0 gives the
            // first message; no currency with value 250 gives the second.
            AddError(value == decimal.Zero
                         ? "Value must be greater than 0 when warehouse currency has been set"
                         : "Sale in Warehouse currency is mandatory when a value has been set");
        }

        private void ValidateOwner()
        {
            if (Owner == null)
                AddError("Owner/Customer is mandatory");
        }

        private void ValidateRemovalDate()
        {
            // Compares local calendar days, so any time today passes and tomorrow fails. Past
            // dates are not limited.
            if (RemovalDate.Date > DateTime.Now.Date)
            {
                AddError("Removal date cannot be in the future");
            }
        }

        private void ValidateDestinationCountry()
        {
            if (DestinationCountryLookup == null)
                AddError("Destination country is mandatory");
        }

        private void ValidateCpc()
        {
            // Uses the derived selection, so code text that matches no entry in CpcCodes fails
            // even though CpcCodeDisplay is set.
            if (SelectedCpcCode == null)
                AddError("Removal CPC code is mandatory");
        }

        private void ValidateQuantity()
        {
            // Rejects both a missing quantity and zero or negative amounts.
            if (!Quantity.HasValue
                || Quantity.Value <= decimal.Zero)
                AddError("Quantity to remove must be greater than zero");
        }

        private void ValidateProductCode()
        {
            // Checks the entered text only, not whether StockItemProductCode was resolved.
            if (string.IsNullOrEmpty(ProductCode))
                AddError("Product code is mandatory");
        }

        private void ValidateSite()
        {
            // SelectedSite comes from SelectedWarehouseSite.WarehouseSite, so a chosen row whose
            // WarehouseSite is null still fails here.
            if (SelectedSite == null)
                AddError("Site is mandatory");
        }

        private void ValidateDepositor()
        {
            // Checks the Depositor lookup, not DepositorId.
            if (Depositor == null)
                AddError("Depositor is mandatory");
        }

        private void AddError(string errorMessage)
        {
            // Every validation failure here is reported with the Alert type.
            m_ValidationErrors.Add(new FailedValidationResult {ErrorMessage = errorMessage, ErrorType = FailedValidationType.Alert});
        }

    }
}
