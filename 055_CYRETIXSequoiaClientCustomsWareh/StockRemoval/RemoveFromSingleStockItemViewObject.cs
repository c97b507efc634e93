/*
 * A bindable view model for removing goods from one customs-warehouse stock item, wrapping an
 * IStockRemoval entity supplied through Setup. Setup must run before the stock-derived properties,
 * the RemovalCustomerAccount setter or Validate are used, because they read the wrapped record.
 * Read-only display properties are computed on each read from the record's StockItem, and some
 * fetch the currency through the lookup service. Editable properties keep their own backing fields
 * and raise PropertyChanged only when the value really changes. Choosing a removal customer
 * account writes a stock party into the wrapped record, and validation delegates to the wrapped
 * entity.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using CYRETIX.Common;
using CYRETIX.Common.Winforms;
using CYRETIX.Sequoia.Common.AopPatterns.Common;
using CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions.CustomsWarehousing;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Query;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand;
using CYRETIX.Sequoia.Client.CustomsWarehousing.StockRecordEditor;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using System.Linq;
using CYRETIX.Sequoia.Common.Query;
using System.Windows.Forms;

namespace CYRETIX.Sequoia.Client.CustomsWarehousing.StockRemoval
{
	public class RemoveFromSingleStockItemViewObject : IHasDirtyData, ISequoiaEntityWrapper, INotifyPropertyChanged
	{


		/// <summary>
		/// No handler can be attached during construction, so the ViewState assignment here only
		/// sets the field and notifies nobody.
		/// </summary>
		public RemoveFromSingleStockItemViewObject(
			IDomainEntitiesProvider domainEntitiesProvider,
			ISequoiaEntityLookupService lookupService)
		{
			ViewState = RemoveFromSingleStockItemViewState.Editable;
			m_DomainEntitiesProvider = domainEntitiesProvider;
			m_LookupService = lookupService;
		}

		/// <summary>
		/// Stays null until Setup runs; Warehouse, DutyStatus, CurrencyCode and the
		/// RemovalCustomerAccount setter dereference it without a null check.
		/// </summary>
		private IStockRemoval m_WrappedStockRecord;

		public void Setup(IStockRemoval realStockRemoval)
		{
			m_WrappedStockRecord = realStockRemoval;
			// When the record has no customer, Customer keeps whatever value it already had and is
			// not reset to null.
			if (m_WrappedStockRecord.Customer != null)
			{
				Customer = new StockPartyViewObject(m_WrappedStockRecord.Customer);
			}
			IsDutyPaid = m_WrappedStockRecord.DutyPaid;
			// WarehouseValueCurrency belongs to this view object, not the record, so it is null
			// here unless a caller set it before Setup. The backing fields are written directly,
			// so no per-property event fires; the loop below covers them.
			if (WarehouseValueCurrency != null)
			{
				m_WarehouseValueCurrencyId = WarehouseValueCurrency.Id;
				m_WarehouseValueCurrencyDisplay = WarehouseValueCurrency.Code;
			}
			// Notifies bound controls for every public instance property so they re-read all
			// values from the new record; the internal CurrencyCode is excluded by the binding
			// flags.
			foreach (var prop in GetType().GetProperties(BindingFlags.Instance | BindingFlags.Public))
				RaisePropertyChanged(prop.Name);
		}

		private bool m_DestinationCountryEditable;

		private IAccountLookup m_RemovalCustomerAccount;
		private string m_StockItemCurrency;
		private string m_DestinationCountryDisplay;
		private string m_DestinationCountryDisplayName;

		public RemoveFromSingleStockItemViewState ViewState
		{
			get
			{
				return m_ViewState;
			}
			set
			{
				if (m_ViewState == value)
				{
					return;
				}
				m_ViewState = value;
				RaisePropertyChanged("ViewState");
				RaisePropertyChanged(this.GetMemberName(x => x.ViewState));
			}
		}

		public ISequoiaEntity WrappedEntity
		{
			get
			{
				return m_WrappedStockRecord;
			}
		}

		
		/// <summary>
		/// Builds a filter on the entity's Id and takes the first match; First throws
		/// InvalidOperationException if the service returns nothing.
		/// </summary>
		private T LookupById<T>(Guid id) where T : ISequoiaEntity
		{
			var request = new SequoiaQuery(string.Format("[Id] = '{0}'", id));
			return m_LookupService.Lookup(typeof(T), request).Cast<T>().First();
		}

		/// <summary>
		/// Yields null instead of throwing when there is no record or stock item, so display
		/// properties built on it show blank.
		/// </summary>
		private string GetFromStockItem(Func<IStockRecordItem, string> func)
		{
			if (m_WrappedStockRecord != null && m_WrappedStockRecord.StockItem != null)
			{
				return func(m_WrappedStockRecord.StockItem);
			}
			return null;
		}

		private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
		private readonly ISequoiaEntityLookupService m_LookupService;
		private RemoveFromSingleStockItemViewState m_ViewState;
		private bool m_IsExport;
		private string m_WarehouseValueCurrencyDisplay;
		private Guid m_WarehouseValueCurrencyId;
		private bool m_IsDirty;
		/// <summary>
		/// Null means no validation result has been recorded yet.
		/// </summary>
		private bool? m_IsValid;
		private bool m_IsValidated;
		private IList<IValidationError> m_ValidationErrors;

		public bool IsDirty
		{
			get
			{
				return m_IsDirty;
			}
			set
			{
				if (m_IsDirty == value)
				{
					return;
				}
				m_IsDirty = value;
				RaisePropertyChanged("IsDirty");
			}
		}


		public bool? IsValid
		{
			get
			{
				return m_IsValid;
			}
			set
			{
				// Nullable.Equals treats two nulls as equal, so resetting to null twice raises
				// only once.
				if (Nullable.Equals(m_IsValid, value))
				{
					return;
				}
				m_IsValid = value;
				RaisePropertyChanged("IsValid");
			}
		}

		public bool IsValidated
		{
			get
			{
				return m_IsValidated;
			}
			set
			{
				if (m_IsValidated == value)
				{
					return;
				}
				m_IsValidated = value;
				RaisePropertyChanged("IsValidated");
			}
		}

		public IList<IValidationError> ValidationErrors
		{
			get
			{
				return m_ValidationErrors;
			}
			set
			{
				if (m_ValidationErrors == value)
				{
					return;
				}
				m_ValidationErrors = value;
				RaisePropertyChanged("ValidationErrors");
			}
		}


		private void RaisePropertyChanged(string propertyName)
		{
			if (PropertyChanged != null)
			{	
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		#region Validation

		/// <summary>
		/// Runs the entity's validation only while IsValidated is false; nothing in this class sets
		/// IsValidated, so the caller decides when results are reused. If it is true, the last
		/// stored list is returned, which is null if validation never ran.
		/// </summary>
		public IList<IValidationError> Validate(ValidationContext context, ISynchronizeInvoke uiContext)
		{
			if (!IsValidated)
			{
				ValidationErrors = WrappedEntity.Validate(context).ToList();
				// The IsValid setter already notifies on the calling thread, but only when the
				// value changed; the block below sends one more IsValid notification in every
				// case, through uiContext when one is given.
				IsValid = !ValidationErrors.Any();
				if (PropertyChanged != null)
				{
					if (uiContext != null)
					{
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

		#endregion

		#region IHasData Members

		public event PropertyChangedEventHandler PropertyChanged;

		#endregion

		#region CustomerRemovalReference Property

		string m_CustomerRemovalReference;

		[Component]
		public string CustomerRemovalReference
		{
			get
			{
				return m_CustomerRemovalReference;
			}
			set
			{
				if (string.Equals(m_CustomerRemovalReference, value, StringComparison.Ordinal))
				{
					return;
				}
				m_CustomerRemovalReference = value;
				RaisePropertyChanged("CustomerRemovalReference");
			}
		}
		#endregion

		#region Reference Property

		public string Reference
		{
			get
			{
				// Example: StockNumber 123 and ItemNumber 45 give "W123-L00000045". PadLeft never
				// truncates, so item numbers longer than eight digits appear in full.
				return GetFromStockItem((x) => string.Format("W{0}-L{1}", x.StockNumber, x.ItemNumber.ToString().PadLeft(8, '0')));
			}
		}

		#endregion

		#region Warehouse Property

		public string Warehouse
		{
			// Unlike the properties built on GetFromStockItem, this throws when the stock item is
			// null.
			get { return m_WrappedStockRecord.StockItem.WarehouseAuthorisation; }
		}
		#endregion

		#region DutyStatus Property

		public string DutyStatus
		{
			get
			{
				if (m_WrappedStockRecord.StockItem == null)
				{
					return string.Empty;
				}

				// Reports the stock item's duty flag, which can differ from IsDutyPaid, since that
				// one is copied from the removal record.
				if (!m_WrappedStockRecord.StockItem.DutyPaid)
				{
					return "Duty Unpaid";
				}
				return "Duty Paid";
			}
		}
		#endregion

		#region ProductCode Property

		public string ProductCode
		{
			get
			{
				return GetFromStockItem((x) => x.ProductCode);

			}
		}
		#endregion

		#region StockItemDescription Property

		public string StockItemDescription
		{
			get
			{
				return GetFromStockItem((x) => x.GoodsDescription);
			}
		}
		#endregion

		#region CpcCode Property

		string m_CpcCode;

		[Component]
		public string CpcCode
		{
			get
			{
				return m_CpcCode;
			}
			set
			{
				if (string.Equals(m_CpcCode, value, StringComparison.Ordinal))
				{
					return;
				}
				m_CpcCode = value;
				RaisePropertyChanged("CpcCode");
			}
		}
		#endregion

		#region QuantityRemaining Property

		public string QuantityRemaining
		{
			get
			{
				// ToString uses the current culture, so the decimal separator follows the user's
				// locale.
				return GetFromStockItem((x) => x.QuantityRemaining.ToString());
			}
		}
		#endregion

		#region UnitPrice Property

		public string UnitPrice
		{
			get
			{
				// Example: CurrencyCode "EUR" and a unit price of 12.5 give "EUR 12.5". Reading
				// CurrencyCode may call the lookup service.
				return GetFromStockItem(x => String.Format("{0} {1}", CurrencyCode, x.UnitPrice));
			}
		}
		#endregion

		#region ValueRemaining Property


		public string ValueRemaining
		{
			get
			{
				return GetFromStockItem(x => String.Format("{0} {1}", CurrencyCode, x.ValueRemaining));
			}
		}
		#endregion

		#region Currency Property

		internal string CurrencyCode
		{
			get
			{
				// The code is fetched once and cached; if the lookup returns a null or empty code,
				// each later read repeats the lookup.
				if (string.IsNullOrEmpty(m_StockItemCurrency))
				{
					// Assumes the stock item and its Currency are set; a missing currency row
					// makes LookupById throw.
					var item = LookupById<ICurrencyLookup>(m_WrappedStockRecord.StockItem.Currency.Id);
					m_StockItemCurrency = item.Code;
				}
				return m_StockItemCurrency;
			}
		}

		#endregion

		#region RemovalCustomerDisplay Property

		string m_RemovalCustomerDisplay;

		public string RemovalCustomerDisplay
		{
			get
			{
				return m_RemovalCustomerDisplay;
			}
			set
			{
				if (string.Equals(m_RemovalCustomerDisplay, value, StringComparison.Ordinal))
				{
					return;
				}
				m_RemovalCustomerDisplay = value;
				RaisePropertyChanged("RemovalCustomerDisplay");
			}
		}

		#endregion

		#region Customer Property

		StockPartyViewObject m_Customer;

		public StockPartyViewObject Customer
		{
			get
			{
				return m_Customer;
			}
			set
			{
				if (m_Customer == value)
				{
					return;
				}
				m_Customer = value;
				RaisePropertyChanged("Customer");
			}
		}
		#endregion

		#region CustomerAccount Property

		/// <summary>
		/// Gets or sets the client account.
		/// </summary>
		/// <value>
		/// The client account.
		/// </value>
		public IAccountLookup RemovalCustomerAccount
		{
			get
			{
				return m_RemovalCustomerAccount;
			}
			set
			{
				// Compares by reference, so another lookup object for the same account still
				// counts as a change.
				if (m_RemovalCustomerAccount == value)
					return;
				m_RemovalCustomerAccount = value;
				RaisePropertyChanged("RemovalCustomerAccount");

				// Clearing the account clears only the Customer view object; the wrapped record
				// keeps its existing stock party.
				if (value == null)
				{
					Customer = null;
				}
				else
				{
					// Keeps the existing party's Id so that remapping from a new account updates
					// the same party rather than creating a new identity; a freshly created party
					// gets a new comb Guid.
					Guid? id = null;
					//This shouldn't happen as it get's created when a removal stock record is created, but just to be sure
					if (m_WrappedStockRecord.Customer == null)
					{
						m_WrappedStockRecord.Customer = m_DomainEntitiesProvider.CreateSequoiaEntity<IStockParty>();
					}
					else
					{
						id = m_WrappedStockRecord.Customer.Id;
					}
					m_WrappedStockRecord.Customer.Id = id ?? GuidComb.NewComb();
					// Fills the party's details from the chosen account, using the lookup service
					// for any further data the mapping needs.
					m_WrappedStockRecord.Customer.MapFromAccountLookup(value, m_LookupService);
					// A new wrapper is created on every call, so the Customer setter always sees a
					// new reference and raises its notification.
					Customer = new StockPartyViewObject(m_WrappedStockRecord.Customer);
				}
			}
		}

		Guid m_RemovalCustomerId;

		public Guid RemovalCustomerId
		{
			get
			{
				return m_RemovalCustomerId;
			}
			set
			{
				if (m_RemovalCustomerId == value)
				{
					return;
				}
				m_RemovalCustomerId = value;
				RaisePropertyChanged("RemovalCustomerId");
			}
		}

		#endregion

		#region IsExport Property

		public bool IsExport
		{
			get
			{
				return m_IsExport;
			}
			set
			{
				if (m_IsExport == value)
				{
					return;
				}
				m_IsExport = value;
				RaisePropertyChanged("IsExport");
				RaisePropertyChanged(this.GetMemberName(x => x.IsExport));
			}
		}

		#endregion


		#region Deliveryable Properties

		#region DestinationCountryEditable Property

		public bool DestinationCountryEditable
		{
			get
			{
				return m_DestinationCountryEditable;
			}
			set
			{
				if (m_DestinationCountryEditable == value)
				{
					return;
				}
				m_DestinationCountryEditable = value;
				RaisePropertyChanged("DestinationCountryEditable");
				RaisePropertyChanged(this.GetMemberName(x => x.DestinationCountryEditable));
			}
		}

		#endregion

		#region DestinationCountryId Property

		Guid m_DestinationCountryId;

		public Guid DestinationCountryId
		{
			get
			{
				return m_DestinationCountryId;
			}
			set
			{
				if (m_DestinationCountryId == value)
				{
					return;
				}
				m_DestinationCountryId = value;
				RaisePropertyChanged("DestinationCountryId");
			}
		}

		#endregion

		public string DestinationCountryDisplay
		{
			get
			{
				return m_DestinationCountryDisplay;
			}
			set
			{
				if (string.Equals(m_DestinationCountryDisplay, value, StringComparison.Ordinal))
				{
					return;
				}
				// "?" is stored as an empty string. The equality check above compares the incoming
				// value, so assigning "?" again still counts as a change and raises events each
				// time.
				m_DestinationCountryDisplay = value == "?" ? string.Empty : value;
				RaisePropertyChanged("DestinationCountryDisplay");
				// The name comes from Destination, not from the display code, so Destination must
				// be set before this property if the two are to agree.
				DestinationCountryDisplayName = Destination == null ? string.Empty : Destination.CountryName;
				RaisePropertyChanged(this.GetMemberName(x => x.DestinationCountryDisplay));
			}
		}

		public string DestinationCountryDisplayName
		{
			get
			{
				return m_DestinationCountryDisplayName;
			}
			set
			{
				if (string.Equals(m_DestinationCountryDisplayName, value, StringComparison.Ordinal))
				{
					return;
				}
				m_DestinationCountryDisplayName = value;
				RaisePropertyChanged("DestinationCountryDisplayName");
				RaisePropertyChanged(this.GetMemberName(x=>x.m_DestinationCountryDisplayName));
			}
		}

		#region Destination Country Property

		ICountryLookup m_Destination;

		/// <summary>
		/// Gets or sets the destination country.
		/// </summary>
		[Component]
		public ICountryLookup Destination
		{
			get
			{
				return m_Destination;
			}
			set
			{
				if (m_Destination == value)
				{
					return;
				}
				m_Destination = value;
				RaisePropertyChanged("Destination");
			}
		}
		#endregion 

		#region DateOfRemoval Property

		DateTime m_DateOfExport;

		[Component]
		public DateTime DateOfRemoval
		{
			get
			{
				return m_DateOfExport;
			}
			set
			{
				if (DateTime.Equals(m_DateOfExport, value))
				{
					return;
				}
				m_DateOfExport = value;
				RaisePropertyChanged("DateOfRemoval");
			}
		}
		#endregion

		#region Quantity Property

		decimal m_Quantity;

		[Component]
		public decimal Quantity
		{
			get
			{
				return m_Quantity;
			}
			set
			{
				// Decimal equality ignores scale, so assigning 1.00 over 1.0 counts as no change
				// and keeps the old scale and digits.
				if (decimal.Equals(m_Quantity, value))
				{
					return;
				}
				m_Quantity = value;
				RaisePropertyChanged("Quantity");
			}
		}
		#endregion

		#region NetMass Property

		decimal? m_NetMass;

		[Component]
		public decimal? NetMass
		{
			get
			{
				return m_NetMass;
			}
			set
			{
				// With nullable arguments this resolves to object.Equals(object, object): two
				// nulls are equal, and null against a number counts as a change.
				if (decimal.Equals(m_NetMass, value))
				{
					return;
				}
				m_NetMass = value;
				RaisePropertyChanged("NetMass");
			}
		}
		#endregion

		#region GrossMass Property

		decimal? m_GrossMass;

		[Component]
		public decimal? GrossMass
		{
			get
			{
				return m_GrossMass;
			}
			set
			{
				if (decimal.Equals(m_GrossMass, value))
				{
					return;
				}
				m_GrossMass = value;
				RaisePropertyChanged("GrossMass");
			}
		}
		#endregion

		#region Value Property

		decimal m_Value;

		[Component]
		public decimal Value
		{
			get
			{
				return m_Value;
			}
			set
			{
				if (decimal.Equals(m_Value, value))
				{
					return;
				}
				m_Value = value;
				RaisePropertyChanged("Value");
			}
		}
		#endregion

		#region Epu Property

		string m_Epu;

		[Component]
		public string Epu
		{
			get
			{
				return m_Epu;
			}
			set
			{
				if (string.Equals(m_Epu, value, StringComparison.Ordinal))
				{
					return;
				}
				m_Epu = value;
				RaisePropertyChanged("Epu");
			}
		}
		#endregion

		#region EntryNumber Property

		string m_EntryNumber;

		[Component]
		public string EntryNumber
		{
			get
			{
				return m_EntryNumber;
			}
			set
			{
				if (string.Equals(m_EntryNumber, value, StringComparison.Ordinal))
				{
					return;
				}
				m_EntryNumber = value;
				RaisePropertyChanged("EntryNumber");
			}
		}
		#endregion

		#region EntryDate Property

		DateTime? m_EntryDate;

		[Component]
		public DateTime? EntryDate
		{
			get
			{
				return m_EntryDate;
			}
			set
			{
				// As with the nullable decimals, null against null counts as equal, and null
				// against a date counts as a change.
				if (DateTime.Equals(m_EntryDate, value))
				{
					return;
				}
				m_EntryDate = value;
				RaisePropertyChanged("EntryDate");
			}
		}
		#endregion

		#region MovementReferenceNumber Property

		string m_MovementReferenceNumber;

		[Component]
		public string MovementReferenceNumber
		{
			get
			{
				return m_MovementReferenceNumber;
			}
			set
			{
				if (string.Equals(m_MovementReferenceNumber, value, StringComparison.Ordinal))
				{
					return;
				}
				m_MovementReferenceNumber = value;
				RaisePropertyChanged("MovementReferenceNumber");
			}
		}
		#endregion

		#region Value Fields

		#region WarehouseValueCurrency Property

		ICurrencyLookup m_WarehouseValueCurrency;

		[Component]
		public ICurrencyLookup WarehouseValueCurrency
		{
			get
			{
				return m_WarehouseValueCurrency;
			}
			set
			{
				if (m_WarehouseValueCurrency == value)
				{
					return;
				}
				m_WarehouseValueCurrency = value;
				RaisePropertyChanged("WarehouseValueCurrency");
			}
		}
		#endregion
		/// <summary>
		/// Filled from WarehouseValueCurrency only during Setup; setting WarehouseValueCurrency
		/// later does not update this value or WarehouseValueCurrencyId.
		/// </summary>
		public string WarehouseValueCurrencyDisplay
		{
			get
			{
				return m_WarehouseValueCurrencyDisplay;
			}
			set
			{
				if (string.Equals(m_WarehouseValueCurrencyDisplay, value, StringComparison.Ordinal))
				{
					return;
				}
				m_WarehouseValueCurrencyDisplay = value;
				RaisePropertyChanged("WarehouseValueCurrencyDisplay");
				RaisePropertyChanged(this.GetMemberName(x => x.WarehouseValueCurrencyDisplay));
			}
		}

		public Guid WarehouseValueCurrencyId
		{
			get
			{
				return m_WarehouseValueCurrencyId;
			}
			set
			{
				if (m_WarehouseValueCurrencyId == value)
				{
					return;
				}
				m_WarehouseValueCurrencyId = value;
				RaisePropertyChanged("WarehouseValueCurrencyId");
				RaisePropertyChanged(this.GetMemberName(x => x.WarehouseValueCurrencyId));
			}
		}

		#region WarehouseValue Property

		decimal? m_WarehouseValue;

		[Component]
		public decimal? WarehouseValue
		{
			get
			{
				return m_WarehouseValue;
			}
			set
			{
				if (decimal.Equals(m_WarehouseValue, value))
				{
					return;
				}
				m_WarehouseValue = value;
				RaisePropertyChanged("WarehouseValue");
			}
		}
		#endregion
		#endregion


		#region Other Properties

		bool m_IsDutyPaid;

		/// <summary>
		/// Copied from the removal record in Setup; setting it here does not write back to the
		/// wrapped record.
		/// </summary>
		public bool IsDutyPaid
		{
			get
			{
				return m_IsDutyPaid;
			}
			set
			{
				if (m_IsDutyPaid == value)
				{
					return;
				}
				m_IsDutyPaid = value;
				RaisePropertyChanged("IsDutyPaid");
			}
		}

		#endregion

		#endregion

	}
}
