/*
 * Wraps a customs account-relationship entity for an editing dialog. The constructor copies the
 * entity's values and its five parties into bindable properties, the UI edits them, and
 * UpdateWrappedEntity writes them back. Each string and account setter, and each change inside a
 * bound party account, raises PropertyChanged and sets IsDirty, so the dialog can track unsaved
 * edits. Validate passes validation to the entity and announces the result as an IsValid change.
 * CrmValuationIndicatorViewObject holds eight checkbox flags and exposes the owner's
 * ValuationIndicators string as DisplayValue, so both objects share one stored value.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using CYRETIX.Common;
using CYRETIX.Common.Winforms;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ViewObjects;
using CYRETIX.Sequoia.Common.AopPatterns.Common;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand;
using CYRETIX.Sequoia.Composite.WinForms;
using CYRETIX.Sequoia.Controls.WinForms.PartySummaryControl;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Client.Customs.CDS.Crm.ClientRelationships.DialogEditor
{
	public class AccountRelationshipDialogViewObject : INotifyPropertyChanged, IHasDirtyData
	{
		#region private variables

		private AccountViewObject m_Customer;
		private AccountViewObject m_Exporter;
		private AccountViewObject m_Importer;
		private AccountViewObject m_Seller;
		private AccountViewObject m_Buyer;
		private string m_NatureOfTransaction;
		private string m_DeliveryTerms;
		private string m_DeliveryTermsLocode;
		private string m_DeliveryTermsLocation;
		private string m_ValuationMethod;
		private string m_ValuationIndicators;

		#endregion

		/// <summary>
		/// The constructor reads this entity, UpdateWrappedEntity writes back to it, and Validate
		/// takes its errors from it.
		/// </summary>
		public ICdsAccountRelationship WrappedEntity { get; private set; }

		public bool IsValid { get; set; }
		public List<IValidationError> ValidationErrors { get; set; }
		/// <summary>
		/// Only Validate reads this: while it is true, Validate returns the stored ValidationErrors
		/// and does not validate again.
		/// </summary>
		public bool IsValidated { get; set; }

		public AccountViewObject Customer
		{
			get => m_Customer;
			set
			{
				m_Customer = value;
				OnPropertyChanged("Customer");
			}
		}

		public AccountViewObject Exporter
		{
			get => m_Exporter;
			set
			{
				m_Exporter = value;
				OnPropertyChanged("Exporter");
			}
		}

		public AccountViewObject Importer
		{
			get => m_Importer;
			set
			{
				m_Importer = value;
				OnPropertyChanged("Importer");
			}
		}

		public AccountViewObject Seller
		{
			get => m_Seller;
			set
			{
				m_Seller = value;
				OnPropertyChanged("Seller");
			}
		}

		public AccountViewObject Buyer
		{
			get => m_Buyer;
			set
			{
				m_Buyer = value;
				OnPropertyChanged("Buyer");
			}
		}
		public string NatureOfTransaction
		{
			get => m_NatureOfTransaction;
			set
			{
				m_NatureOfTransaction = value;
				OnPropertyChanged("NatureOfTransaction");
			}
		}

		public string DeliveryTerms
		{
			get => m_DeliveryTerms;
			set
			{
				m_DeliveryTerms = value;
				OnPropertyChanged("DeliveryTerms");
			}
		}

		public string DeliveryTermsLocode
		{
			get => m_DeliveryTermsLocode;
			set
			{
				m_DeliveryTermsLocode = value;
				OnPropertyChanged("DeliveryTermsLocode");
			}
		}

		public string DeliveryTermsLocation
		{
			get => m_DeliveryTermsLocation;
			set
			{
				m_DeliveryTermsLocation = value;
				OnPropertyChanged("DeliveryTermsLocation");
			}
		}

		public string ValuationMethod
		{
			get => m_ValuationMethod;
			set
			{
				m_ValuationMethod = value;
				OnPropertyChanged("ValuationMethod");
			}
		}

		public string ValuationIndicators
		{
			get => m_ValuationIndicators;
			set
			{
				m_ValuationIndicators = value;
				OnPropertyChanged("ValuationIndicators");
			}
		}

		/// <summary>
		/// These stay null until SetupValuationMethods and SetupAvailableNatureOfTransactions are
		/// called.
		/// </summary>
		public IList<ValuationMethodViewObject> AvailableValuationMethods { get; private set; }
		public IList<NatureOfTransactionViewObject> AvailableNatureOfTransactions { get; private set; }


		/// <summary>
		/// Created once in the constructor and bound to this object, so its DisplayValue and
		/// ValuationIndicators are the same stored string.
		/// </summary>
		public CrmValuationIndicatorViewObject ValuationIndicatorViewObject { get; }

		public bool IsDirty { get; set; }

		public AccountRelationshipDialogViewObject(ICdsAccountRelationship wrappedEntity)
		{
			WrappedEntity = wrappedEntity;
			// ValueInjecter copies properties whose names and types match. Each copied value goes
			// through a setter here, so IsDirty is already true when the constructor returns.
			this.InjectFrom(wrappedEntity);

			// The entity's property is the singular ValuationIndicator, which name matching cannot
			// pair with ValuationIndicators, so it is copied by hand.
			ValuationIndicators = wrappedEntity.ValuationIndicator;

			Exporter = new AccountViewObject(WrappedEntity.Exporter);
			Importer = new AccountViewObject(WrappedEntity.Importer);
			Customer = new AccountViewObject(WrappedEntity.Customer);
			Seller = new AccountViewObject(WrappedEntity.Seller);
			Buyer = new AccountViewObject(WrappedEntity.Buyer);

			ValuationIndicatorViewObject = new CrmValuationIndicatorViewObject(this);
			// This call must follow the five account assignments, because it dereferences each of
			// them.
			BindPropertyChangedEvents();
		}


		/// <summary>
		/// Replaces the lookup list with one view object per method, ordered by Code ascending. An
		/// empty input gives an empty list, and a null input throws from OrderBy.
		/// </summary>
		public void SetupValuationMethods(IList<ICdsValuationMethod> valuationMethods)
		{
			AvailableValuationMethods = new List<ValuationMethodViewObject>();
			foreach (var vm in valuationMethods.OrderBy(x => x.Code))
			{
				AvailableValuationMethods.Add(new ValuationMethodViewObject(vm));
			}
		}

		/// <summary>
		/// Works like SetupValuationMethods, but for the nature-of-transaction lookup.
		/// </summary>
		public void SetupAvailableNatureOfTransactions(IList<ICdsNatureOfTransaction> natureOfTransactions)
		{
			AvailableNatureOfTransactions = new List<NatureOfTransactionViewObject>();
			foreach (var vm in natureOfTransactions.OrderBy(x => x.Code))
			{
				AvailableNatureOfTransactions.Add(new NatureOfTransactionViewObject(vm));
			}
		}

		/// <summary>
		/// Reverses the constructor: name-matched properties are injected back into the entity, the
		/// singular ValuationIndicator is set by hand, and then each account pushes its own data
		/// into its entity.
		/// </summary>
		public void UpdateWrappedEntity()
		{
			WrappedEntity.InjectFrom(this);
			WrappedEntity.ValuationIndicator = ValuationIndicators;

			Exporter.UpdateWrappedEntity();
			Importer.UpdateWrappedEntity();
			Customer.UpdateWrappedEntity();
			Buyer.UpdateWrappedEntity();
			Seller.UpdateWrappedEntity();
		}

		#region IsDirty

		private void UnbindPropertyChangedEvents()
		{
			Exporter.PropertyChanged -= OnChildPropertyChanged;
			Importer.PropertyChanged -= OnChildPropertyChanged;
			Seller.PropertyChanged -= OnChildPropertyChanged;
			Buyer.PropertyChanged -= OnChildPropertyChanged;
			Customer.PropertyChanged -= OnChildPropertyChanged;
		}

		private void BindPropertyChangedEvents()
		{
			// Detaching first means a repeated call leaves one subscription per account, not two.
			// Removing a handler that was never attached does nothing.
			UnbindPropertyChangedEvents();

			Exporter.PropertyChanged += OnChildPropertyChanged;
			Importer.PropertyChanged += OnChildPropertyChanged;
			Seller.PropertyChanged += OnChildPropertyChanged;
			Buyer.PropertyChanged += OnChildPropertyChanged;
			Customer.PropertyChanged += OnChildPropertyChanged;
		}

		/// <summary>
		/// Passes on a change from inside any party account, with that account as sender and its
		/// own property name, and marks this object dirty.
		/// </summary>
		private void OnChildPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			IsDirty = true;
			PropertyChanged?.Invoke(sender, new PropertyChangedEventArgs(e.PropertyName));
		}

		/// <summary>
		/// The event is raised before IsDirty is set, so a handler that reads IsDirty during the
		/// event still sees the previous value.
		/// </summary>
		protected virtual void OnPropertyChanged(string propertyName)
		{
			PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
			IsDirty = true;
		}

		#endregion

		#region Validation

		public IList<IValidationError> Validate(ValidationContext context, ISynchronizeInvoke uiContext)
		{
			if (!IsValidated)
			{
				// ToList takes a snapshot, so later reads of ValidationErrors do not enumerate the
				// entity's result again. IsValid is true only when that list is empty.
				ValidationErrors = WrappedEntity.Validate(context).ToList();
				// The IsValid change is raised directly, not through OnPropertyChanged, so
				// reporting validity leaves IsDirty alone. With a uiContext the event goes through
				// SafeInvokeAsync on it; without one it is raised on the calling thread.
				IsValid = !ValidationErrors.Any();

				//Raise a change of IsValid to allow other views to act on validation errors from this wrapped entity.
				if (PropertyChanged != null)
					if (uiContext != null) uiContext.SafeInvokeAsync(x => PropertyChanged(this, new PropertyChangedEventArgs(this.GetMemberName(y => y.IsValid))));
					else PropertyChanged(this, new PropertyChangedEventArgs(this.GetMemberName(x => x.IsValid)));
			}
			return ValidationErrors;
		}

		#endregion

		public event PropertyChangedEventHandler PropertyChanged;
	}

	public class CrmValuationIndicatorViewObject : INotifyPropertyChanged
	{
		/// <summary>
		/// Holds the owning AccountRelationshipDialogViewObject passed to the constructor;
		/// DisplayValue reads and writes through it.
		/// </summary>
		private readonly AccountRelationshipDialogViewObject m_WrappedEntity;
		/// <summary>
		/// These are eight independent flags, an applicable and a not-applicable one for each of
		/// items 1 to 4. No code shown here keeps a pair exclusive or builds DisplayValue from the
		/// flags.
		/// </summary>
		private bool m_Item1ApplicableChecked;
		private bool m_Item1NotApplicableChecked;
		private bool m_Item2ApplicableChecked;
		private bool m_Item2NotApplicableChecked;
		private bool m_Item3ApplicableChecked;
		private bool m_Item3NotApplicableChecked;
		private bool m_Item4ApplicableChecked;
		private bool m_Item4NotApplicableChecked;

		public bool Item1ApplicableChecked
		{
			get => m_Item1ApplicableChecked;
			set
			{
				m_Item1ApplicableChecked = value;
				OnPropertyChanged("Item1ApplicableChecked");
			}
		}

		public bool Item1NotApplicableChecked
		{
			get => m_Item1NotApplicableChecked;
			set
			{
				m_Item1NotApplicableChecked = value;
				OnPropertyChanged("Item1NotApplicableChecked");
			}
		}

		public bool Item2ApplicableChecked
		{
			get => m_Item2ApplicableChecked;
			set
			{
				m_Item2ApplicableChecked = value;
				OnPropertyChanged("Item2ApplicableChecked");
			}
		}

		public bool Item2NotApplicableChecked
		{
			get => m_Item2NotApplicableChecked;
			set
			{
				m_Item2NotApplicableChecked = value;
				OnPropertyChanged("Item2NotApplicableChecked");
			}
		}

		public bool Item3ApplicableChecked
		{
			get => m_Item3ApplicableChecked;
			set
			{
				m_Item3ApplicableChecked = value;
				OnPropertyChanged("Item3ApplicableChecked");
			}
		}

		public bool Item3NotApplicableChecked
		{
			get => m_Item3NotApplicableChecked;
			set
			{
				m_Item3NotApplicableChecked = value;
				OnPropertyChanged("Item3NotApplicableChecked");
			}
		}

		public bool Item4ApplicableChecked
		{
			get => m_Item4ApplicableChecked;
			set
			{
				m_Item4ApplicableChecked = value;
				OnPropertyChanged("Item4ApplicableChecked");
			}
		}

		public bool Item4NotApplicableChecked
		{
			get => m_Item4NotApplicableChecked;
			set
			{
				m_Item4NotApplicableChecked = value;
				OnPropertyChanged("Item4NotApplicableChecked");
			}
		}

		/// <summary>
		/// Setting this goes through the owner's ValuationIndicators setter, so the owner raises
		/// its change event and marks itself dirty before DisplayValue is raised here.
		/// </summary>
		public string DisplayValue
		{
			get => m_WrappedEntity.ValuationIndicators;
			set
			{
				m_WrappedEntity.ValuationIndicators = value;
				OnPropertyChanged("DisplayValue");
			}
		}

		public CrmValuationIndicatorViewObject(AccountRelationshipDialogViewObject itemViewObject)
		{
			m_WrappedEntity = itemViewObject;
		}

		/// <summary>
		/// Raises eight flag events here, then DisplayValue, which also notifies the owner and
		/// leaves it dirty with an empty ValuationIndicators string.
		/// </summary>
		public void ClearValue()
		{
			Item1ApplicableChecked = false;
			Item1NotApplicableChecked = false;
			Item2ApplicableChecked = false;
			Item2NotApplicableChecked = false;
			Item3ApplicableChecked = false;
			Item3NotApplicableChecked = false;
			Item4ApplicableChecked = false;
			Item4NotApplicableChecked = false;
			DisplayValue = string.Empty;
		}

		private void OnPropertyChanged(string propertyName)
		{
			PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
		}

		public event PropertyChangedEventHandler PropertyChanged;
	}
}
