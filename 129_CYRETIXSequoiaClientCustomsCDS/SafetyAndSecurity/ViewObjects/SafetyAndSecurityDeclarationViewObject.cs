/*
 * Wraps a safety and security declaration entity for data binding. Scalar properties read and
 * write straight through to the entity and raise PropertyChanged. The constructor builds child
 * view objects for the parties, seals, itineraries and declaration items. A change raised by this
 * object, by a party, by an item, or by the seal and itinerary lists sets IsDirty, which stays
 * false until the first change after construction. AddNewDeclarationItem and RemoveItem keep the
 * view list, the entity list and the event wiring in step. The three Setup methods fill the
 * drop-down lookup lists, and RemoveBlankRows prunes empty rows from both the view lists and the
 * entity.
 */
#region Using Directives

using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Windows.Forms;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.Contracts;
using CYRETIX.Sequoia.Client.Infrastructure.Lists;
using CYRETIX.Sequoia.Common.AopPatterns.Common;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds.SafetyAndSecurity;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using ISafetyAndSecurityPackage = CYRETIX.Sequoia.Common.Domain.Entities.Cds.SafetyAndSecurity.ISafetyAndSecurityPackage;

#endregion

namespace CYRETIX.Sequoia.Client.Customs.CDS.SafetyAndSecurity.ViewObjects
{
    public class SafetyAndSecurityDeclarationViewObject : INotifyPropertyChanged, IHasDirtyData, IHostImportExportItemsViewObject
    {
        #region Fields

        /// <summary>
        /// Every pass-through property reads and writes this entity, and the constructor
        /// dereferences it straight away, so a null argument throws there.
        /// </summary>
        public ISafetyAndSecurityDeclaration WrappedEntity;
        /// <summary>
        /// Backing value for CurrentValidationContext; it is held only on this view object and is
        /// never written to the entity.
        /// </summary>
        private string m_CurrentValidationContext;
        #endregion

        #region Properties

        public string LocalReferenceNumber
        {
            get { return WrappedEntity.LocalReferenceNumber; }
            set
            {
                WrappedEntity.LocalReferenceNumber = value;
                OnPropertyChanged("LocalReferenceNumber");
            }
        }

        public string MovementReferenceNumber
        {
            get { return WrappedEntity.MovementReferenceNumber; }
            set
            {
                WrappedEntity.MovementReferenceNumber = value;
                OnPropertyChanged("MovementReferenceNumber");
            }
        }

        public string AcceptanceDate
        {
            // Formats the date with the "g" pattern, which is the short date plus short time in
            // the current culture, and returns null when no date is set. With no setter, a bound
            // control can only display it.
            get { return WrappedEntity.AcceptanceDate == null ? null : WrappedEntity.AcceptanceDate.Value.ToString("g"); }
        }

        /// <summary>
        /// A plain auto-property with no change notification, so setting it neither refreshes bound
        /// controls nor sets IsDirty.
        /// </summary>
        public string StatusDescription { get; set; }

        public bool IsImport
        {
            get
            {
                // Always returns true for this declaration type.
                return true;
            }
        }

        /// <summary>
        /// Set to true by OnPropertyChanged, OnChildPropertyChanged and OnListChanged. Nothing in
        /// this class sets it back to false, so a caller has to clear it.
        /// </summary>
        public bool IsDirty { get; set; }

        #region From all declaration parents [START]

        public int? TotalPackages
        {
            get { return WrappedEntity.TotalPackages; }
            set
            {
                WrappedEntity.TotalPackages = value;
                OnPropertyChanged("TotalPackages");
            }
        }

        public int? TransportModeAtBorder
        {
            // Maps the entity's BorderTransportMode to this view name, and the notification uses
            // the view name that bindings listen for.
            get { return WrappedEntity.BorderTransportMode; }
            set
            {
                WrappedEntity.BorderTransportMode = value;
                OnPropertyChanged("TransportModeAtBorder");
            }
        }

        public string TransportChargesMethodOfPayment
        {
            get
            {
                // Returns null when no entity is wrapped; the setter below dereferences the entity
                // without that check.
                return WrappedEntity == null
                           ? null
                           : WrappedEntity.TransportChargesMethodOfPayment;
            }
            set
            {
                WrappedEntity.TransportChargesMethodOfPayment = value;
                OnPropertyChanged("TransportChargesMethodOfPayment");
            }
        }

        public string SpecificCircumstanceIndicator
        {
            get
            {
                return WrappedEntity == null
                           ? null
                           : WrappedEntity.SpecificCircumstanceIndicator;
            }
            set
            {
                WrappedEntity.SpecificCircumstanceIndicator = value;
                OnPropertyChanged("SpecificCircumstanceIndicator");
            }
        }

        public string TransportCountryAtBorder
        {
            get { return WrappedEntity.TransportCountryAtBorder; }
            set
            {
                WrappedEntity.TransportCountryAtBorder = value;
                OnPropertyChanged("TransportCountryAtBorder");
            }
        }

        public string TransPortIdentifierAtBorder
        {
            get { return WrappedEntity.TransportIdentityAtBorder; }
            set
            {
                WrappedEntity.TransportIdentityAtBorder = value;
                OnPropertyChanged("TransPortIdentifierAtBorder");
            }
        }

        public string CommercialReferenceNumber
        {
            get { return WrappedEntity.CommercialReferenceNumber; }
            set
            {
                WrappedEntity.CommercialReferenceNumber = value;
                OnPropertyChanged("CommercialReferenceNumber");
            }
        }

        public string ConveyanceReferenceNumber
        {
            get { return WrappedEntity.ConveyanceReferenceNumber; }
            set
            {
                WrappedEntity.ConveyanceReferenceNumber = value;
                OnPropertyChanged("ConveyanceReferenceNumber");
            }
        }

        public string PlaceOfLoading
        {
            get { return WrappedEntity.PlaceOfLoading; }
            set
            {
                WrappedEntity.PlaceOfLoading = value;
                OnPropertyChanged("PlaceOfLoading");
            }
        }

        public string PlaceOfUnLoading
        {
            get { return WrappedEntity.PlaceOfUnloading; }
            set
            {
                WrappedEntity.PlaceOfUnloading = value;
                // The notification uses the view property's own casing, PlaceOfUnLoading, not the
                // entity's PlaceOfUnloading.
                OnPropertyChanged("PlaceOfUnLoading");
            }
        }

        public string CustomsOfficeOfFirstArrivalReferenceNumber
        {
            // Goes through CustomsOfficeFirstEntry, so that sub-object must exist on the entity or
            // both get and set throw a NullReferenceException.
            get { return WrappedEntity.CustomsOfficeFirstEntry.ReferenceNumber; }
            set
            {
                WrappedEntity.CustomsOfficeFirstEntry.ReferenceNumber = value;
                OnPropertyChanged("CustomsOfficeOfFirstArrivalReferenceNumber");
            }
        }

        public DateTime? ArrivalDateTime
        {
            // The value is stored as given in ExpectedDateOfArrivalUtc; no conversion to UTC
            // happens here.
            get { return WrappedEntity.CustomsOfficeFirstEntry.ExpectedDateOfArrivalUtc; }
            set
            {
                WrappedEntity.CustomsOfficeFirstEntry.ExpectedDateOfArrivalUtc = value;
                OnPropertyChanged("ArrivalDateTime");
            }
        }

        public string TraderReference
        {
            get { return WrappedEntity.TraderReference; }
            set
            {
                WrappedEntity.TraderReference = value;
                OnPropertyChanged("TraderReference");
            }
        }

        public decimal? GrossMass
        {
            get { return WrappedEntity.TotalGrossMass; }
            set
            {
                WrappedEntity.TotalGrossMass = value;
                OnPropertyChanged("GrossMass");
            }
        }

        /// <summary>
        /// These lookup lists stay null until the matching Setup method runs, and they raise no
        /// change notification, so fill them before binding controls to them.
        /// </summary>
        public IList<SafetyAndSecurityTransportChargesMethodOfPaymentViewObject> AvailableTransportChargesMethodOfPayment { get; set; }

        public IList<SafetyAndSecurityTransportModeViewObject> AvailableTransportModes { get; set; }

        public IList<SafetyAndSecuritySpecificCircumstanceTypeViewObject> AvailableSpecificCircumstancIndicatorTypes { get; set; }

        #endregion

        public SafetyAndSecurityDeclarationPartyViewObject NotifyParty { get; private set; }

        public SafetyAndSecurityDeclarationPartyViewObject Carrier { get; private set; }

        public SafetyAndSecurityDeclarationPartyViewObject PersonLoggingEns { get; private set; }

        public SafetyAndSecurityDeclarationPartyViewObject Consignee { get; private set; }

        public SafetyAndSecurityDeclarationPartyViewObject Consignor { get; private set; }

        /// <summary>
        /// Created with the object and never replaced; the constructor fills Seals and Itineraries
        /// from the entity and fills Items through WrapDeclarationItems.
        /// </summary>
        public BindingList<SafetyAndSecuritySealViewObject> Seals { get; } = new BindingList<SafetyAndSecuritySealViewObject>();

        public BindingList<SafetyAndSecurityRoutingCountryViewObject> Itineraries { get; } = new BindingList<SafetyAndSecurityRoutingCountryViewObject>();

        public BindingList<SafetyAndSecurityDeclarationItemViewObject> Items { get; } = new BindingList<SafetyAndSecurityDeclarationItemViewObject>();

        /// <summary>
        /// Wraps Items so that a grid can bind to the item list and track the current row.
        /// </summary>
        public BindingSource ItemsBindingSource { get; set; }

        #region IHostImportExportItemsViewObject

        public string CurrentValidationContext { 
            get { return m_CurrentValidationContext; }
            set 
            {  
                m_CurrentValidationContext = value;
                // Because this goes through OnPropertyChanged, a change of validation context also
                // sets IsDirty.
                OnPropertyChanged("CurrentValidationContext"); 
            }
        }

        /// <summary>
        /// Raised by AddNewDeclarationItem with the new item view object, but not for items wrapped
        /// during construction.
        /// </summary>
        public event DeclarationItemAddedEventArgs DeclarationItemAdded;

        #endregion
        #endregion

        #region Constructor
        /// <summary>
        /// constructor
        /// </summary>
        public SafetyAndSecurityDeclarationViewObject(ISafetyAndSecurityDeclaration wrappedEntity)
        {
            // Wire the wrapped entity into this view object
            WrappedEntity = wrappedEntity;

            // Created before the items are wrapped, so the binding source sees each item as it is
            // added.
            ItemsBindingSource = new BindingSource
            {
                DataSource = Items
            };

            WrapDeclarationItems(WrappedEntity.Items);

            // The parties must exist before BindPropertyChangedEvents runs, because it subscribes
            // to each of them.
            InitialiseDeclarationParties();
            SetupSubordinateList(Seals, WrappedEntity.Seals);
            SetupSubordinateList(Itineraries, WrappedEntity.Itineraries);
            // Bound last, so filling Seals, Itineraries and Items above raises nothing on this
            // object and IsDirty starts out false.
            BindPropertyChangedEvents();
        }

        private void InitialiseDeclarationParties()
        {
            // Populate and bind the declaration parties
            Consignor = new SafetyAndSecurityDeclarationPartyViewObject(WrappedEntity.Consignor);
            Consignee = new SafetyAndSecurityDeclarationPartyViewObject(WrappedEntity.Consignee);
            // The view and entity names differ here: PersonLoggingEns wraps
            // LodgingSummaryDeclarationPerson, and Carrier wraps EntryCarrierTrader.
            PersonLoggingEns = new SafetyAndSecurityDeclarationPartyViewObject(WrappedEntity.LodgingSummaryDeclarationPerson);
            Carrier = new SafetyAndSecurityDeclarationPartyViewObject(WrappedEntity.EntryCarrierTrader);
            NotifyParty = new SafetyAndSecurityDeclarationPartyViewObject(WrappedEntity.NotifyParty);
        }

        #region Setup subordinate list
        /// <summary>
        /// This function allows for the basic setup of a subordinate list.
        /// </summary>
        /// <typeparam name="TViewObject">The type of the view object</typeparam>
        /// <typeparam name="TDomainObject">The type of the domain object.</typeparam>
        /// <param name="listToPopulate">The view/binding list that needs to be populated</param>
        /// <param name="domainBackingList">The list of domain objects that backs the view/binding list</param>
        private void SetupSubordinateList<TViewObject, TDomainObject>(IList<TViewObject> listToPopulate, IList<TDomainObject> domainBackingList) where TViewObject : class, IEntityListViewObject<TDomainObject>, new() where TDomainObject : ISequoiaEntity
        {
            // A null entity list leaves the view list empty instead of throwing.
            if (domainBackingList == null)
                return;

            foreach (var domainObject in domainBackingList)
            {
                // Uses the new() plus WrapEntity construction pattern. The view object holds the
                // same domain object as the entity list, so edits made through it change that
                // element directly.
                var viewObject = new TViewObject();
                viewObject.WrapEntity(domainObject);
                listToPopulate.Add(viewObject);
            }
        }
        #endregion
        #endregion

        #region Methods

        private void WrapDeclarationItems(IList<ISafetyAndSecurityDeclarationItem> wrappedEntityDeclarationItems)
        {
            var itemViewObjects = new ConcurrentBag<SafetyAndSecurityDeclarationItemViewObject>();
            // Builds the item view objects concurrently, with parallelism capped at twice the
            // processor count, and collects them in a ConcurrentBag. A null item list makes
            // Parallel.ForEach throw ArgumentNullException.
            Parallel.ForEach(wrappedEntityDeclarationItems,
                new ParallelOptions
                {
                    // Only double the available this time, as we are going to potentially having tremendous throughput against the wrapped item controls
                    MaxDegreeOfParallelism = Environment.ProcessorCount * 2
                }, item =>
               {
                   var itemViewObject = new SafetyAndSecurityDeclarationItemViewObject(item);
                   itemViewObjects.Add(itemViewObject);
                  
               });

            // A ConcurrentBag has no order, so the items are sorted by ItemNumber here; items
            // finishing as 3, 1, 2 land in Items as 1, 2, 3, while items with equal numbers keep
            // no fixed order. Adding on the calling thread keeps BindingList updates off the
            // worker threads.
            foreach (var item in itemViewObjects.OrderBy(x => x.ItemNumber))
            {
                Items.Add(item);
            }
           
        }

        public SafetyAndSecurityDeclarationItemViewObject AddNewDeclarationItem(ISafetyAndSecurityDeclarationItem newItem)
        {
            // The item goes into both the view list and the entity list, and the handler is then
            // attached so that later edits to the item set IsDirty.
            var itemViewObject = new SafetyAndSecurityDeclarationItemViewObject(newItem);
            Items.Add(itemViewObject);
            WrappedEntity.Items.Add(newItem);
            itemViewObject.PropertyChanged += OnChildPropertyChanged;
            // Subscribers run only after the item is in both lists and wired up, so they can
            // select or edit it at once.
            if (DeclarationItemAdded != null)
                DeclarationItemAdded(itemViewObject);
            // Sets IsDirty and tells bindings that Items changed.
            OnPropertyChanged("Items");
            return itemViewObject;
        }

        public void RemoveItem(SafetyAndSecurityDeclarationItemViewObject itemViewObject)
        {
            // The handler is detached first so the removed item no longer sets IsDirty. For an
            // item that is not in the list, Items.Remove returns false and changes nothing.
            itemViewObject.PropertyChanged -= OnChildPropertyChanged;
            Items.Remove(itemViewObject);
            WrappedEntity.Items.Remove(itemViewObject.WrappedEntity);
            OnPropertyChanged("Items");
        }

        public void SetupTransportChargesMethodOfPayments(IList<ICdsTransportChargesMethodOfPayment> transportChargesMethodOfPayments)
        {
            // Each call replaces the list instead of adding to it, and a null argument makes
            // OrderBy throw ArgumentNullException. OrderBy is stable, so entries with equal codes
            // keep their input order.
            AvailableTransportChargesMethodOfPayment = new List<SafetyAndSecurityTransportChargesMethodOfPaymentViewObject>();

            var orderedList = transportChargesMethodOfPayments.OrderBy(x => x.Code);
            foreach (
                var transportMethod in
                    orderedList)
            {
                AvailableTransportChargesMethodOfPayment.Add(new SafetyAndSecurityTransportChargesMethodOfPaymentViewObject(transportMethod));
            }
        }

        public void SetupTransportModes(IList<ISafetyAndSecurityTransportModeLookup> transportModes)
        {
            AvailableTransportModes = new List<SafetyAndSecurityTransportModeViewObject>();

            // Sorted by Mode rather than Code, and each call replaces the previous list.
            var orderedList = transportModes.OrderBy(x => x.Mode);
            foreach (
                var transportMethod in
                    orderedList)
            {
                AvailableTransportModes.Add(new SafetyAndSecurityTransportModeViewObject(transportMethod));
            }
        }

        public void SetupSpecificCircumstanceTypes(IList<ISafetyAndSecuritySpecificCircumstanceTypeLookup> specificCircumstanceTypes)
        {
            AvailableSpecificCircumstancIndicatorTypes = new List<SafetyAndSecuritySpecificCircumstanceTypeViewObject>();

            // Sorted by Code, and each call replaces the previous list.
            var orderedList = specificCircumstanceTypes.OrderBy(x => x.Code);
            foreach (
                var transportMethod in
                    orderedList)
            {
                AvailableSpecificCircumstancIndicatorTypes.Add(new SafetyAndSecuritySpecificCircumstanceTypeViewObject(transportMethod));
            }
        }

        public void RemoveBlankRows()
        {
            //Remove blank Itinaries
            RemoveBlankRows(Itineraries, WrappedEntity.Itineraries);
            // Seals and itineraries are pruned here, and then each item's own RemoveBlankRows is
            // called for its sub-lists.
            RemoveBlankRows(Seals, WrappedEntity.Seals);

            foreach (var item in Items) item.RemoveBlankRows();
        }

        #region INotifyPropertyChanged Members
        /// <summary>
        /// This function is called by all properties in need of change 
        /// notification to the binding's consumer (the grid, in our case).
        /// </summary>
        /// <param name="propertyName">Name of property that called this</param>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            // Every notification sets IsDirty, including the ones for Items and
            // CurrentValidationContext. The setters do not compare values, so writing the same
            // value again still marks the object dirty.
            IsDirty = true;
        }

        /// <summary>
        /// The event handler to be wired to our child properties
        /// </summary>
        private void OnChildPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Re-raised with the child as sender and the child's property name, so a change on
            // Consignor reaches this object's listeners with Consignor as the sender.
            IsDirty = true;
            if (PropertyChanged != null)
                PropertyChanged(sender, new PropertyChangedEventArgs(e.PropertyName));
        }

        public event PropertyChangedEventHandler PropertyChanged;

        #region RemoveBlankRows

        private void RemoveBlankRows<TViewObject, TDomainObject>(IList<TViewObject> listToFinalise, IList<TDomainObject> domainBackingList)
            where TViewObject : class, IEntityListViewObject<TDomainObject>, new()
            where TDomainObject : ISequoiaEntity
        {
            // ToArray takes a snapshot first, because removing from the list while the Where query
            // is still enumerating it would throw InvalidOperationException.
            var blankRows = listToFinalise.Where(x => x.IsEmpty).ToArray();
            if (!blankRows.Any()) return;

            foreach (var blankRow in blankRows)
            {
                listToFinalise.Remove(blankRow);
                // The domain object leaves the entity list as well, so the view list and the
                // entity list stay in step.
                domainBackingList.Remove(blankRow.WrappedEntity);
            }
        }

        #endregion RemoveBlankRows
        #endregion

        #region BindPropertyChangedEvents and UnbindPropertyChangedEvents
        /// <summary>
        /// Bind child property change events to event handlers
        /// </summary>
        private void BindPropertyChangedEvents()
        {
            // Unsubscribing first means this can be called again without adding a second
            // subscription; removing a handler that was never added does nothing.
            UnbindPropertyChangedEvents();
            Consignor.PropertyChanged += OnChildPropertyChanged;
            Consignee.PropertyChanged += OnChildPropertyChanged;
            PersonLoggingEns.PropertyChanged += OnChildPropertyChanged;

            NotifyParty.PropertyChanged += OnChildPropertyChanged;
            Carrier.PropertyChanged += OnChildPropertyChanged;

            // The seal and itinerary view objects implement INotifyPropertyChanged, so BindingList
            // reports their property edits as ItemChanged. Field edits therefore set IsDirty, as
            // well as adds and removes.
            Itineraries.ListChanged += OnListChanged;
            Seals.ListChanged += OnListChanged;

            // Wires only the items present now; items added later are wired in
            // AddNewDeclarationItem.
            foreach (var declItem in Items)
            {
                declItem.PropertyChanged += OnChildPropertyChanged;
            }
        }

        private void OnListChanged(object sender, ListChangedEventArgs e)
        {
            // Forwarded with the list as the sender and the fixed name "BindingList" instead of a
            // real property name.
            IsDirty = true;
            if (PropertyChanged != null)
                PropertyChanged(sender, new PropertyChangedEventArgs("BindingList"));
        }

        /// <summary>
        /// Disconnect event handlers from child property change events
        /// </summary>
        private void UnbindPropertyChangedEvents()
        {
            Consignor.PropertyChanged -= OnChildPropertyChanged;
            Consignee.PropertyChanged -= OnChildPropertyChanged;
            PersonLoggingEns.PropertyChanged -= OnChildPropertyChanged;

            NotifyParty.PropertyChanged -= OnChildPropertyChanged;
            Carrier.PropertyChanged -= OnChildPropertyChanged;

            Itineraries.ListChanged -= OnListChanged;
            Seals.ListChanged -= OnListChanged;
            // Mirrors BindPropertyChangedEvents handler for handler, so that every subscription
            // made there is undone here.
            foreach (var declItem in Items)
            {
                declItem.PropertyChanged -= OnChildPropertyChanged;
            }
        }
        #endregion
        #endregion
    }
}
