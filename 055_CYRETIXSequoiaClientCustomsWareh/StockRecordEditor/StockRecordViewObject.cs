/*
 * Wraps an IStockRecord domain entity so a data-bound editor can show and change it, with
 * property-change notification and dirty and validation state. The constructor copies the record's
 * current lookups, items, declaration and parties into bindable view objects. Each property setter
 * raises PropertyChanged only when the value really changes. The two account setters write
 * straight through to the wrapped record's Depositor or Owner party, and the item methods keep the
 * record's StockItems list and the bound list in step. Validate asks the wrapped entity for
 * errors, caches them and re-announces IsValid, on the UI thread when one is supplied.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using CYRETIX.Common;
using CYRETIX.Common.Winforms;
using CYRETIX.Sequoia.Client.CustomsWarehousing.StockRecordEditor.ViewObjects;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions.CustomsWarehousing;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand;
using CYRETIX.Sequoia.Common.AopPatterns.Common;
using Microsoft.Practices.Composite.Events;

namespace CYRETIX.Sequoia.Client.CustomsWarehousing.StockRecordEditor {
	public class StockRecordViewObject : IHasDirtyData, ISequoiaEntityWrapper, INotifyPropertyChanged {
		/// <summary>
		/// The domain record behind this view. Account setters and item methods change it directly,
		/// but fields such as PurchaseOrder, InvoiceNumber or DutyPaid are held only on this object
		/// and the shown code never writes them to the record.
		/// </summary>
		private readonly IStockRecord m_WrappedStockRecord;
		private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
		private readonly ISequoiaEntityLookupService m_LookupService;
		private readonly IEventAggregator m_EventAggregator;
		private IAccountLookup m_DepositorAccount;
		private string m_DepositorAccountDisplay;
		private Guid m_DepositorAccountId;
		/// <summary>
		/// A BindingList, so bound grids see each add, remove and in-place replacement. It is
		/// filled from the record in the constructor and kept parallel to
		/// m_WrappedStockRecord.StockItems by the item methods below.
		/// </summary>
		private readonly BindingList<StockRecordItemViewObject> m_StockItems;
		private Guid m_OwnerAccountId;
		private string m_OwnerAccountDisplay;
		private IAccountLookup m_OwnerAccount;

		public ISequoiaEntity WrappedEntity {
			get {
				return m_WrappedStockRecord;
			}
		}

		#region IHasDirtyData Members

		/// <summary>
		/// Set to true by both account setters and AddStockItem. The constructor leaves it false,
		/// so a freshly wrapped record starts clean.
		/// </summary>
		private bool m_IsDirty;

		public bool IsDirty {
			get {
				return m_IsDirty;
			}
			set {
				if(m_IsDirty == value) {
					return;
				}
				m_IsDirty = value;
				OnPropertyChanged("IsDirty");
			}
		}

		/// <summary>
		/// Nullable, so it stays null, meaning not yet known, until Validate or a caller assigns
		/// it.
		/// </summary>
		private bool? m_IsValid;

		public bool? IsValid {
			get {
				return m_IsValid;
			}
			set {
				if(m_IsValid == value) {
					return;
				}
				m_IsValid = value;
				OnPropertyChanged("IsValid");
			}
		}

		private bool m_IsValidated;

		/// <summary>
		/// Acts as a gate in Validate: while it is true, Validate returns the cached
		/// ValidationErrors without asking the entity again.
		/// </summary>
		public bool IsValidated {
			get {
				return m_IsValidated;
			}
			set {
				if(m_IsValidated == value) {
					return;
				}
				m_IsValidated = value;
				OnPropertyChanged("IsValidated");
			}
		}

		private IList<IValidationError> m_ValidationErrors;

		public IList<IValidationError> ValidationErrors {
			get {
				return m_ValidationErrors;
			}
			set {
				if(m_ValidationErrors == value) {
					return;
				}
				m_ValidationErrors = value;
				OnPropertyChanged("ValidationErrors");
			}
		}

		#endregion

		private List<IWarehouseAuthorisationLookup> m_WarehouseAuthorisations;

		public List<IWarehouseAuthorisationLookup> WarehouseAuthorisations {
			get {
				return m_WarehouseAuthorisations;
			}
			set {
				if(m_WarehouseAuthorisations == value) {
					return;
				}
				m_WarehouseAuthorisations = value;
				OnPropertyChanged("WarehouseAuthorisations");
			}
		}

		private List<IWarehouseSiteLookup> warehouseSites;

		public List<IWarehouseSiteLookup> WarehouseSites {
			get {
				return warehouseSites;
			}
			set {
				if(warehouseSites == value) {
					return;
				}
				warehouseSites = value;
				OnPropertyChanged("WarehouseSites");
			}
		}

		private IWarehouseAuthorisationLookup m_WarehouseAuthorisationLookup;

		[SafeForDependencyAnalysis]
		public IWarehouseAuthorisationLookup WarehouseAuthorisationLookup {
			get {
				return m_WarehouseAuthorisationLookup;
			}
			set {
				if(m_WarehouseAuthorisationLookup == value) {
					return;
				}
				m_WarehouseAuthorisationLookup = value;
				// WarehouseAuthorisation is computed from this lookup, so bindings to it are told
				// to refresh too.
				OnPropertyChanged("WarehouseAuthorisation");
				OnPropertyChanged("WarehouseAuthorisationLookup");
			}
		}

		public string WarehouseAuthorisation {
			get {
				// Empty string, not null, when no authorisation is selected, so text bindings
				// never receive null.
				return WarehouseAuthorisationLookup != null ? WarehouseAuthorisationLookup.WarehouseAuthorisation : string.Empty;
			}
		}

		private IWarehouseSiteLookup m_WarehouseSiteLookup;

		public IWarehouseSiteLookup WarehouseSiteLookup {
			get {
				return m_WarehouseSiteLookup;
			}
			set {
				if(m_WarehouseSiteLookup == value) {
					return;
				}
				m_WarehouseSiteLookup = value;
				OnPropertyChanged("WarehouseSiteLookup");
			}
		}

		private DateTime m_IntoWarehouseDateTime;

		public DateTime IntoWarehouseDateTime {
			get {
				return m_IntoWarehouseDateTime;
			}
			set {
				if(m_IntoWarehouseDateTime == value) {
					return;
				}
				m_IntoWarehouseDateTime = value;
				OnPropertyChanged("IntoWarehouseDateTime");
			}
		}

		public string StockNumber {
			get {
				// Adds a W prefix to a non-empty record number, for example "123" becomes "W123".
				// A null or empty number gives an empty string.
				return !string.IsNullOrEmpty(m_WrappedStockRecord.StockNumber) ? string.Format("W{0}", m_WrappedStockRecord.StockNumber) : string.Empty;
			}
		}

		private ViewObjects.StockDeclarationCombinedDeclarationTypeViewObject combinedStockDeclaration;

		public ViewObjects.StockDeclarationCombinedDeclarationTypeViewObject CombinedStockDeclaration {
			get {
				return combinedStockDeclaration;
			}
			set {
				if(combinedStockDeclaration == value) {
					return;
				}
				combinedStockDeclaration = value;
				OnPropertyChanged("CombinedStockDeclaration");
			}
		}

		private bool m_DutyPaid;

		public bool DutyPaid {
			get {
				return m_DutyPaid;
			}
			set {
				if(m_DutyPaid == value) {
					return;
				}
				m_DutyPaid = value;
				// DutyStatus is text derived from this flag, so it is notified alongside it.
				OnPropertyChanged("DutyStatus");
				OnPropertyChanged("DutyPaid");
			}
		}

		private string m_PurchaseOrder;

		public string PurchaseOrder {
			get {
				return m_PurchaseOrder;
			}
			set {
				// The static string.Equals is null-safe: null and null compare equal and raise
				// nothing, while null and "" are treated as a change.
				if(string.Equals(m_PurchaseOrder, value)) {
					return;
				}
				m_PurchaseOrder = value;
				OnPropertyChanged("PurchaseOrder");
			}
		}

		private string m_InvoiceNumber;

		public string InvoiceNumber {
			get {
				return m_InvoiceNumber;
			}
			set {
				if(string.Equals(m_InvoiceNumber, value)) {
					return;
				}
				m_InvoiceNumber = value;
				OnPropertyChanged("InvoiceNumber");
			}
		}

		private string m_CustomerReference;

		public string CustomerReference {
			get {
				return m_CustomerReference;
			}
			set {
				if(string.Equals(m_CustomerReference, value)) {
					return;
				}
				m_CustomerReference = value;
				OnPropertyChanged("CustomerReference");
			}
		}

		private bool m_StockDetailsComplete;

		public bool StockDetailsComplete {
			get {
				return m_StockDetailsComplete;
			}
			set {
				if(m_StockDetailsComplete == value) {
					return;
				}
				m_StockDetailsComplete = value;
				OnPropertyChanged("StockDetailsComplete");
			}
		}

		private StockPartyViewObject depositor;

		public StockPartyViewObject Depositor {
			get {
				return depositor;
			}
			set {
				if(depositor == value) {
					return;
				}
				depositor = value;
				OnPropertyChanged("Depositor");
			}
		}

		public IAccountLookup DepositorAccount {
			get {
				return m_DepositorAccount;
			}
			set {
				if(m_DepositorAccount == value) {
					return;
				}
				m_DepositorAccount = value;
				OnPropertyChanged("DepositorAccount");
				// Clearing the account only drops the Depositor view object. The wrapped record's
				// Depositor party is left as it was.
				if(value == null) {
					Depositor = null;
				} else {
					// Keeps the existing party's Id, so choosing a different account remaps the
					// same party entity in place. Only a freshly created party gets a new comb
					// Guid.
					Guid? id = null;
					if(m_WrappedStockRecord.Depositor == null) {
						m_WrappedStockRecord.Depositor = m_DomainEntitiesProvider.CreateSequoiaEntity<IStockParty>();
					} else {
						id = m_WrappedStockRecord.Depositor.Id;
					}
					m_WrappedStockRecord.Depositor.Id = id.HasValue ? id.GetValueOrDefault() : GuidComb.NewComb();
					m_WrappedStockRecord.Depositor.MapFromAccountLookup(value, m_LookupService);
					// A new view object is built each time, so the Depositor reference changes and
					// its binding refreshes.
					Depositor = new StockPartyViewObject(m_WrappedStockRecord.Depositor);
				}
				// Marked dirty even when the account is cleared to null.
				IsDirty = true;
			}
		}

		public string DepositorAccountDisplay {
			get {
				return m_DepositorAccountDisplay;
			}
			set {
				if(string.Equals(m_DepositorAccountDisplay, value, StringComparison.Ordinal)) {
					return;
				}
				m_DepositorAccountDisplay = value;
				OnPropertyChanged("DepositorAccountDisplay");
			}
		}

		public Guid DepositorAccountId {
			get {
				return m_DepositorAccountId;
			}
			set {
				if(m_DepositorAccountId == value) {
					return;
				}
				m_DepositorAccountId = value;
				OnPropertyChanged("DepositorAccountId");
			}
		}

		private StockPartyViewObject owner;

		public StockPartyViewObject Owner {
			get {
				return owner;
			}
			set {
				if(owner == value) {
					return;
				}
				owner = value;
				OnPropertyChanged("Owner");
			}
		}

		public IAccountLookup OwnerAccount {
			get {
				return m_OwnerAccount;
			}
			set {
				if(m_OwnerAccount == value) {
					return;
				}
				m_OwnerAccount = value;
				OnPropertyChanged("OwnerAccount");
				if(value == null) {
					Owner = null;
				} else {
					// Same write-through as DepositorAccount: reuse the existing party and its Id,
					// or create one with a comb Guid, then map it from the lookup.
					Guid? id = null;
					if(m_WrappedStockRecord.Owner == null) {
						m_WrappedStockRecord.Owner = m_DomainEntitiesProvider.CreateSequoiaEntity<IStockParty>();
					} else {
						id = m_WrappedStockRecord.Owner.Id;
					}
					m_WrappedStockRecord.Owner.Id = id.HasValue ? id.GetValueOrDefault() : GuidComb.NewComb();
					m_WrappedStockRecord.Owner.MapFromAccountLookup(value, m_LookupService);
					Owner = new StockPartyViewObject(m_WrappedStockRecord.Owner);
				}
				IsDirty = true;
			}
		}

		public string OwnerAccountDisplay {
			get {
				return m_OwnerAccountDisplay;
			}
			set {
				if(string.Equals(m_OwnerAccountDisplay, value, StringComparison.Ordinal)) {
					return;
				}
				m_OwnerAccountDisplay = value;
				OnPropertyChanged("OwnerAccountDisplay");
			}
		}

		public Guid OwnerAccountId {
			get {
				return m_OwnerAccountId;
			}
			set {
				if(m_OwnerAccountId == value) {
					return;
				}
				m_OwnerAccountId = value;
				OnPropertyChanged("OwnerAccountId");
			}
		}

		public IEnumerable<StockRecordItemViewObject> StockItems {
			get {
				return m_StockItems;
			}
		}

		public string DutyStatus {
			get {
				return !DutyPaid ? "Duty Unpaid" : "Duty Paid";
			}
		}

		public StockRecordViewObject(IStockRecord realStockRecord, IDomainEntitiesProvider domainEntitiesProvider, ISequoiaEntityLookupService lookupService, IEventAggregator eventAggregator) {
			m_WrappedStockRecord = realStockRecord;
			m_DomainEntitiesProvider = domainEntitiesProvider;
			m_LookupService = lookupService;
			m_EventAggregator = eventAggregator;
			// Each list starts with at most one entry, the record's current lookup, and is empty
			// when the record has none.
			WarehouseAuthorisations = new List<IWarehouseAuthorisationLookup>();
			WarehouseSites = new List<IWarehouseSiteLookup>();
			if(realStockRecord.WarehouseAuthorisationLookup != null) {
				WarehouseAuthorisations.Add(realStockRecord.WarehouseAuthorisationLookup);
			}
			if(realStockRecord.WarehouseSiteLookup != null) {
				WarehouseSites.Add(realStockRecord.WarehouseSiteLookup);
			}
			m_StockItems = new BindingList<StockRecordItemViewObject>();
			// Item view objects are created in the record's own order, so both lists begin aligned
			// index for index.
			foreach(var sri in realStockRecord.StockItems) {
				m_StockItems.Add(new StockRecordItemViewObject(sri, m_DomainEntitiesProvider, m_EventAggregator));
			}
			// CombinedStockDeclaration stays null when the record has no declaration.
			if(realStockRecord.StockDeclaration != null) {
				CombinedStockDeclaration = new ViewObjects.StockDeclarationCombinedDeclarationTypeViewObject(realStockRecord.StockDeclaration);
			}
			// The record's parties are wrapped as they are, even when null. The account and
			// display fields are not filled from them here.
			Owner = new StockPartyViewObject(realStockRecord.Owner);
			Depositor = new StockPartyViewObject(realStockRecord.Depositor);
		}

		public StockRecordItemViewObject AddStockItem() {
			// The new item comes from the record's CreateNewStockRecordItem and is appended to the
			// bound list, and the record is marked dirty.
			var newstockItem = new StockRecordItemViewObject(m_WrappedStockRecord.CreateNewStockRecordItem(m_DomainEntitiesProvider), m_DomainEntitiesProvider, m_EventAggregator);
			m_StockItems.Add(newstockItem);
			IsDirty = true;
			return newstockItem;
		}

		/// <summary>
		/// Adds view objects for record items that have none yet, matching by reference. It never
		/// removes view objects whose items left the record and never sets IsDirty. Each item scans
		/// the whole bound list, so the cost grows with both list sizes.
		/// </summary>
		public void RebuildItems() {
			foreach(var stockRecordItem in m_WrappedStockRecord.StockItems) {
				if(StockItems.Any(x => x.WrappedEntity == stockRecordItem)) {
					continue;
				}
				var item = new StockRecordItemViewObject(stockRecordItem, m_DomainEntitiesProvider, m_EventAggregator);
				m_StockItems.Add(item);
			}
		}

		/// <summary>
		/// Replaces, matching by Id, the record item and its view object at their existing
		/// positions, so ordering is kept. For example, an item at index 2 is removed and the
		/// replacement is inserted at index 2. When no Id matches, IndexOf returns -1 and RemoveAt
		/// throws ArgumentOutOfRangeException.
		/// </summary>
		public void UpdateStockItem(StockRecordItemViewObject itemToUpdate) {
			//update the record
			var recordToUpdate = m_WrappedStockRecord.StockItems.FirstOrDefault(x => x.Id == itemToUpdate.WrappedEntity.Id);
			var index = m_WrappedStockRecord.StockItems.IndexOf(recordToUpdate);
			m_WrappedStockRecord.StockItems.RemoveAt(index);
			m_WrappedStockRecord.StockItems.Insert(index, (itemToUpdate.WrappedEntity) as IStockRecordItem);

			//update the object
			var viewObjectToUpdate = m_StockItems.FirstOrDefault(x => x.WrappedEntity.Id == itemToUpdate.WrappedEntity.Id);
			var viewObjectindex = m_StockItems.IndexOf(viewObjectToUpdate);
			m_StockItems.RemoveAt(viewObjectindex);
			m_StockItems.Insert(viewObjectindex, itemToUpdate);
		}

		public void RemoveStockItem(StockRecordItemViewObject itemToRemove) {
			// Both removals return false without error when the item is absent. IsDirty is not
			// changed here.
			m_WrappedStockRecord.StockItems.Remove((itemToRemove.WrappedEntity) as IStockRecordItem);
			m_StockItems.Remove(itemToRemove);
		}

		#region Validatable

		/// <summary>
		/// Validates only while IsValidated is false. Otherwise, including repeat calls, it returns
		/// the cached list, which is null if validation never ran.
		/// </summary>
		public IList<IValidationError> Validate(ValidationContext context, ISynchronizeInvoke uiContext) {
			if(!IsValidated) {
				ValidationErrors = WrappedEntity.Validate(context).ToList();
				// True when the entity reported zero errors. The setter has already notified on
				// the calling thread if the value changed.
				IsValid = !ValidationErrors.Any();
				// Raises IsValid once more, even if unchanged. When uiContext is given it is
				// posted asynchronously through it, so UI handlers run on the UI thread. Otherwise
				// it is raised on the calling thread.
				if(PropertyChanged != null) {
					if(uiContext != null) {
						uiContext.SafeInvokeAsync(x => PropertyChanged(this, new PropertyChangedEventArgs(this.GetMemberName(y => y.IsValid))));
					} else {
						PropertyChanged(this, new PropertyChangedEventArgs(this.GetMemberName(x => x.IsValid)));
					}
				}
			}
			return ValidationErrors;
		}

		#endregion

		#region NotifyPropertyChanged implementation

		/// <summary>
		/// PropertyChanged event.
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Raise the PropertyChanged event.
		/// </summary>
		public virtual void OnPropertyChanged(string propertyName) {
			// With no subscribers nothing is raised, so setters called before any binding, as in
			// the constructor, just store their values.
			if(PropertyChanged != null) {
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		#endregion

	}
}
