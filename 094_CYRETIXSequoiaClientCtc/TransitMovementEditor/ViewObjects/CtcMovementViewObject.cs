/*
 * Wraps an ICtcMovement for data binding. Most scalar properties read and write straight through
 * to the entity and raise PropertyChanged, while parties and places of action are wrapped in child
 * view objects whose changes are forwarded. IsDirty collects edits from setters, child changes and
 * list add or remove calls, and nothing in this class ever sets it back to false. Summaries,
 * transport types and authorisation numbers are extra state set by callers; SetupTransportTypes
 * and SetupAuthorisationNumbers rebuild their lists on each call.
 */
using CYRETIX.Sequoia.Client.Ctc.CtcControls.PlaceOfAction;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Enum;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace CYRETIX.Sequoia.Client.Ctc.TransitMovementEditor.ViewObjects
{
	public class CtcMovementViewObject : INotifyPropertyChanged
	{
		/// <summary>
		/// Held only on the view object, never written to WrappedEntity.
		/// </summary>
		private string m_AuthorisationNumber;

		public ICtcMovement WrappedEntity { get; }

		public Guid CtcMovementId => WrappedEntity.Id;

		public String TraderReference
		{
			get { return WrappedEntity.TraderReference; }
			set
			{
				WrappedEntity.TraderReference = value;
				OnPropertyChanged(nameof(TraderReference));
			}
		}

		public String LocalReferenceNumber
		{
			get { return WrappedEntity.LocalReferenceNumber; }
			set
			{
				WrappedEntity.LocalReferenceNumber = value;
				OnPropertyChanged(nameof(LocalReferenceNumber));
			}
		}

		public String MovementReferenceNumber
		{
			get { return WrappedEntity.MovementReferenceNumber; }
			set
			{
				WrappedEntity.MovementReferenceNumber = value;
				// Passing false raises the change without marking the object dirty; Status and
				// StatusDateTime do the same.
				OnPropertyChanged(nameof(MovementReferenceNumber), false);
			}
		}

		public BindingList<CtcMovementGoodsViewObject> AssociatedEntities { get; } = new BindingList<CtcMovementGoodsViewObject>();
		public CtcPartyViewObject Customer { get; }
		public CtcPartyViewObject Consignor { get; }
		public CtcPartyViewObject Consignee { get; }
		public CtcPlaceOfActionViewObject PlaceOfLoading { get; }
		public CtcPlaceOfActionViewObject PlaceOfUnloading { get; }

		public string TransportCountry
		{
			get { return WrappedEntity.TransportCountry; }
			set
			{
				WrappedEntity.TransportCountry = value;
				OnPropertyChanged(nameof(TransportCountry));
			}
		}

		public string TransportIdentity
		{
			get { return WrappedEntity.TransportIdentity; }
			set
			{
				WrappedEntity.TransportIdentity = value;
				OnPropertyChanged(nameof(TransportIdentity));
			}
		}

		public DateTime? TransportDateTime
		{
			get { return WrappedEntity.TransportDateTime; }
			set
			{
				WrappedEntity.TransportDateTime = value;
				OnPropertyChanged(nameof(TransportDateTime));
			}
		}

		/// <summary>
		/// Read-only here, so it cannot be changed through this object.
		/// </summary>
		public DateTime? FinalisedDateTime => WrappedEntity.FinalisedDateTime;

		public CtcMovementType MovementType
		{
			get { return WrappedEntity.MovementType; }
			set
			{
				WrappedEntity.MovementType = value;
				OnPropertyChanged(nameof(MovementType));
			}
		}

		public string Status
		{
			get { return WrappedEntity.StatusText; }
			set
			{
				WrappedEntity.StatusText = value;
				OnPropertyChanged(nameof(Status), false);
			}
		}

		public DateTime? StatusDateTime
		{
			get { return WrappedEntity.StatusDateTime; }
			set
			{
				WrappedEntity.StatusDateTime = value;
				OnPropertyChanged(nameof(StatusDateTime), false);
			}
		}

		/// <summary>
		/// Unlike AssociatedEntities this list can be replaced by a caller; a replacement does not
		/// touch IsDirty.
		/// </summary>
		public BindingList<CtcMovementExternalReferencesViewObject> ExternalReferences { get; set; } = new BindingList<CtcMovementExternalReferencesViewObject>();

		public string TransportType
		{
			get { return WrappedEntity.TransportType; }
			set
			{
				WrappedEntity.TransportType = value;
				OnPropertyChanged(nameof(TransportType));
			}
		}

		public string AuthorisationNumber
		{
			get { return m_AuthorisationNumber; }
			set
			{
				m_AuthorisationNumber = value;
				OnPropertyChanged(nameof(AuthorisationNumber));
			}
		}

		public bool IsFallbackProcedure
		{
			get { return WrappedEntity.IsFallbackProcedure; }
			set
			{
				WrappedEntity.IsFallbackProcedure = value;
				OnPropertyChanged(nameof(IsFallbackProcedure));
			}
		}

		public CtcDeclarationSummaryViewObject DeclarationSummary { get; set; }
		public CtcArrivalSummaryViewObject ArrivalSummary { get; set; }
		public CtcUnloadingRemarksSummaryViewObject UnloadingRemarksSummary { get; set; }
		public IList<CtcTransportTypeViewObject> AvailableTransportTypes { get; private set; }
		public IList<AvailableAuthorisationNumbers> AvailableAuthorisationNumbers { get; set; }

		/// <summary>
		/// This setter is the only way to clear the flag.
		/// </summary>
		public bool IsDirty { get; set; }

		/// <summary>
		/// Child view objects are built from the entity's parties and places before
		/// BindPropertyChangedEvents, which dereferences each of them.
		/// </summary>
		public CtcMovementViewObject(ICtcMovement ctcMovement)
		{
			WrappedEntity = ctcMovement;

			Customer = new CtcPartyViewObject(WrappedEntity.Customer);
			Consignee = new CtcPartyViewObject(WrappedEntity.Consignee);
			Consignor = new CtcPartyViewObject(WrappedEntity.Consignor);
			PlaceOfLoading = new CtcPlaceOfActionViewObject(WrappedEntity.PlaceOfLoading, PlaceOfActionTypeEnum.PlaceOfLoading);
			PlaceOfUnloading = new CtcPlaceOfActionViewObject(WrappedEntity.PlaceOfUnLoading, PlaceOfActionTypeEnum.PlaceOfUnloding);

			BindPropertyChangedEvents();
		}

		public void AddAssociatedEntity(CtcMovementGoodsViewObject movementGoodsViewObject)
		{
			AssociatedEntities.Add(movementGoodsViewObject);
			IsDirty = true;
		}

		/// <summary>
		/// Marks dirty even when the item was not in the list.
		/// </summary>
		public void RemoveAssociatedEntity(CtcMovementGoodsViewObject entityToRemove)
		{
			AssociatedEntities.Remove(entityToRemove);
			IsDirty = true;
		}

		private void BindPropertyChangedEvents()
		{
			// Removing first means a second call cannot attach the handler twice, since removing
			// an absent handler does nothing.
			UnbindPropertyChangedEvents();

			Customer.PropertyChanged += OnChildPropertyChanged;
			Consignor.PropertyChanged += OnChildPropertyChanged;
			Consignee.PropertyChanged += OnChildPropertyChanged;
			PlaceOfLoading.PropertyChanged += OnChildPropertyChanged;
			PlaceOfUnloading.PropertyChanged += OnChildPropertyChanged;
		}

		private void UnbindPropertyChangedEvents()
		{
			Customer.PropertyChanged -= OnChildPropertyChanged;
			Consignor.PropertyChanged -= OnChildPropertyChanged;
			Consignee.PropertyChanged -= OnChildPropertyChanged;
			PlaceOfLoading.PropertyChanged -= OnChildPropertyChanged;
			PlaceOfUnloading.PropertyChanged -= OnChildPropertyChanged;
		}

		private void OnChildPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			IsDirty = true;
			// The child is passed on as sender, so listeners see the party or place that changed
			// rather than this object.
			PropertyChanged?.Invoke(sender, new PropertyChangedEventArgs(e.PropertyName));
		}

		public event PropertyChangedEventHandler PropertyChanged;

		protected virtual void OnPropertyChanged(string propertyName, bool isDirty = true)
		{
			// OR-ing means a non-dirty change never clears an earlier edit: with IsDirty true,
			// setting Status leaves it true; with IsDirty false, setting TraderReference makes it
			// true.
			IsDirty |= isDirty;
			PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
		}

		public void SetupTransportTypes(IList<IMeansOfTransportTypeLookup> ctcTransportTypes)
		{
			AvailableTransportTypes = new List<CtcTransportTypeViewObject>();

			// Only types already valid at the current local time are kept; one with ValidFrom
			// tomorrow is left out.
			foreach (var transportType in ctcTransportTypes.Where(x => x.ValidFrom <= DateTime.Now))
				AvailableTransportTypes.Add(new CtcTransportTypeViewObject(transportType));
		}

		public void SetupAuthorisationNumbers(IEnumerable<string> authosationNumbers)
		{
			AvailableAuthorisationNumbers = new List<AvailableAuthorisationNumbers>();

			// Each string becomes one entry in the same order; duplicates are kept.
			foreach (var authorisationNumber in authosationNumbers)
			{
				var number = new AvailableAuthorisationNumbers(authorisationNumber);
				AvailableAuthorisationNumbers.Add(number);
			}
		}

		public void AddExternalReference(CtcMovementExternalReferencesViewObject newExternalReference)
		{
			ExternalReferences.Add(newExternalReference);
			IsDirty = true;
		}

		public void RemoveExternalReference(CtcMovementExternalReferencesViewObject newExternalReferenceViewObject)
		{
			ExternalReferences.Remove(newExternalReferenceViewObject);
			IsDirty = true;
		}
	}
}
