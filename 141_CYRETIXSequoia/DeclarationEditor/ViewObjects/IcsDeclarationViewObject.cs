/*
 * Adapts an ICS declaration domain entity for WinForms data binding. Most scalar properties read
 * and write straight through to the wrapped entity and its consignment, border transport and place
 * objects, while the movement reference number, status and validation context are held only here.
 * The constructor wraps the parties, house consignments and three header child lists in view
 * objects, then subscribes to their change events, so an edit to a property, child list, party or
 * house raises PropertyChanged and sets IsDirty. Add and remove methods keep each binding list and
 * its domain backing list in step, and the two binding sources form a house-then-items
 * master-detail chain.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using CYRETIX.Sequoia.Client.Infrastructure.Lists;
using CYRETIX.Sequoia.Client.Ics.DeclarationEditor.IcsControls;
using IcsPartyControl = CYRETIX.Sequoia.Client.Ics.DeclarationEditor.IcsControls.IcsPartyControl;
using CYRETIX.Sequoia.Common.AopPatterns.Common;
using CYRETIX.Sequoia.Common.Domain.Entities;
using Domain = CYRETIX.Sequoia.Common.Domain;
namespace CYRETIX.Sequoia.Client.Ics.DeclarationEditor.ViewObjects
{
    public class IcsDeclarationViewObject : INotifyPropertyChanged, IHasDirtyData
    {
        /// <summary>
        /// Set by the constructor, and the pass-through properties below read it on every get, so
        /// it, its Consignment and ActiveBorderTransportMeans and the four place objects must be
        /// non-null for binding to work. Assigning a new entity later does not rewrap the parties,
        /// houses or child lists.
        /// </summary>
        public Domain.Entities.Ics.IIcsDeclaration WrappedEntity { get; set; }

        #region properties

        /// <summary>
        /// Each pass-through setter writes the entity first and then calls OnPropertyChanged, which
        /// sets IsDirty even when the new value equals the old one.
        /// </summary>
        public string LocalReferenceNumber { get => WrappedEntity.LocalReferenceNumber; set { WrappedEntity.LocalReferenceNumber = value; OnPropertyChanged(nameof(LocalReferenceNumber)); } }
        /// <summary>
        /// Held only in this object: the constructor copies it from the entity, and setting it does
        /// not write back to WrappedEntity.
        /// </summary>
        private string m_MovementReferenceNumber;
        public string MovementReferenceNumber { get => m_MovementReferenceNumber; set { m_MovementReferenceNumber = value; OnPropertyChanged(nameof(MovementReferenceNumber)); } }
        public DateTime? AcceptanceDate { get => WrappedEntity.AcceptanceDateUtc; set { WrappedEntity.AcceptanceDateUtc = value; OnPropertyChanged(nameof(AcceptanceDate)); } }
        /// <summary>
        /// Status is neither read from nor written to the entity; it starts null and lives only as
        /// long as this view object.
        /// </summary>
        private string m_Status;
        public string Status { get => m_Status; set { m_Status = value; OnPropertyChanged(nameof(Status)); } }
        public DateTime? StatusDateTime { get => WrappedEntity.StatusDateTimeUtc; set { WrappedEntity.StatusDateTimeUtc = value; OnPropertyChanged(nameof(StatusDateTime)); } }
        public string ReferenceUcr { get => WrappedEntity.UniqueConsignmentReference; set { WrappedEntity.UniqueConsignmentReference = value; OnPropertyChanged(nameof(ReferenceUcr)); } }
        /// <summary>
        /// Getters for consignment and border transport fields dereference nested objects, so a
        /// null Consignment or ActiveBorderTransportMeans makes reading the property throw
        /// NullReferenceException.
        /// </summary>
        public string TransportReference { get => WrappedEntity.Consignment.TransportDocumentReferenceNumber; set { WrappedEntity.Consignment.TransportDocumentReferenceNumber = value; OnPropertyChanged(nameof(TransportReference)); } }
        public string NrIdentification { get => WrappedEntity.ActiveBorderTransportMeans.IdentificationNumber; set { WrappedEntity.ActiveBorderTransportMeans.IdentificationNumber = value; OnPropertyChanged(nameof(NrIdentification)); } }
        public string PlaceOfLoadingLocation { get => WrappedEntity.Consignment.PlaceOfLoading.Location; set { WrappedEntity.Consignment.PlaceOfLoading.Location = value; OnPropertyChanged(nameof(PlaceOfLoadingLocation)); } }
        public string PlaceOfAcceptanceLocation { get => WrappedEntity.Consignment.PlaceOfAcceptance.Location; set { WrappedEntity.Consignment.PlaceOfAcceptance.Location = value; OnPropertyChanged(nameof(PlaceOfAcceptanceLocation)); } }
        public string PlaceOfDeliveryLocation { get => WrappedEntity.Consignment.PlaceOfDelivery.Location; set { WrappedEntity.Consignment.PlaceOfDelivery.Location = value; OnPropertyChanged(nameof(PlaceOfDeliveryLocation)); } }
        public string PlaceOfUnloadingLocation { get => WrappedEntity.Consignment.PlaceOfUnloading.Location; set { WrappedEntity.Consignment.PlaceOfUnloading.Location = value; OnPropertyChanged(nameof(PlaceOfUnloadingLocation)); } }
        public DateTime? ActualDepartureDateTime { get => WrappedEntity.ActiveBorderTransportMeans.ActualDateAndTimeOfDepartureUtc; set { WrappedEntity.ActiveBorderTransportMeans.ActualDateAndTimeOfDepartureUtc = value; OnPropertyChanged(nameof(ActualDepartureDateTime)); } }
        public DateTime? EstimatedDepartureDateTime { get => WrappedEntity.ActiveBorderTransportMeans.EstimatedDateAndTimeOfDepartureUtc; set { WrappedEntity.ActiveBorderTransportMeans.EstimatedDateAndTimeOfDepartureUtc = value; OnPropertyChanged(nameof(EstimatedDepartureDateTime)); } }
        public DateTime? EstimatedArrivalDateTime { get => WrappedEntity.ActiveBorderTransportMeans.EstimatedDateAndTimeOfArrivalUtc; set { WrappedEntity.ActiveBorderTransportMeans.EstimatedDateAndTimeOfArrivalUtc = value; OnPropertyChanged(nameof(EstimatedArrivalDateTime)); } }
        /// <summary>
        /// The int? code properties hold the raw values stored on the entity; the matching
        /// Available lists are separate and are not checked against them here.
        /// </summary>
        public int? RepresentationStatus { get => WrappedEntity.RepresentationStatus; set { WrappedEntity.RepresentationStatus = value; OnPropertyChanged(nameof(RepresentationStatus)); } }
        public int? ModeOfTransport { get => WrappedEntity.ActiveBorderTransportMeans.ModeOfTransport; set { WrappedEntity.ActiveBorderTransportMeans.ModeOfTransport = value; OnPropertyChanged(nameof(ModeOfTransport)); } }
        public int? ReentryIndicator { get => WrappedEntity.ReEntryIndicator; set { WrappedEntity.ReEntryIndicator = value; OnPropertyChanged(nameof(ReentryIndicator)); } }
        public string TransportDocumentType { get => WrappedEntity.Consignment.TransportDocumentType; set { WrappedEntity.Consignment.TransportDocumentType = value; OnPropertyChanged(nameof(TransportDocumentType)); } }
        public int? TypeOfIdentification { get => WrappedEntity.ActiveBorderTransportMeans.TypeOfIdentification; set { WrappedEntity.ActiveBorderTransportMeans.TypeOfIdentification = value; OnPropertyChanged(nameof(TypeOfIdentification)); } }
        public string TypeOfMeansOfTransport { get => WrappedEntity.ActiveBorderTransportMeans.TypeOfMeansOfTransport; set { WrappedEntity.ActiveBorderTransportMeans.TypeOfMeansOfTransport = value; OnPropertyChanged(nameof(TypeOfMeansOfTransport)); } }
        public string SpecificCircumstanceIndicator { get => WrappedEntity.SpecificCircumstanceIndicator; set { WrappedEntity.SpecificCircumstanceIndicator = value; OnPropertyChanged(nameof(SpecificCircumstanceIndicator)); } }
        public string TransportChargesMethodOfPayment { get => WrappedEntity.Consignment.TransportChargesMethodOfPayment; set { WrappedEntity.Consignment.TransportChargesMethodOfPayment = value; OnPropertyChanged(nameof(TransportChargesMethodOfPayment)); } }
        public string CustomsOfficeOfFirstEntry { get => WrappedEntity.CustomsOfficeOfFirstEntryReferenceNumber; set { WrappedEntity.CustomsOfficeOfFirstEntryReferenceNumber = value; OnPropertyChanged(nameof(CustomsOfficeOfFirstEntry)); } }
        public string Nationality { get => WrappedEntity.ActiveBorderTransportMeans.Nationality; set { WrappedEntity.ActiveBorderTransportMeans.Nationality = value; OnPropertyChanged(nameof(Nationality)); } }
        public string PlaceOfAcceptanceCountry { get => WrappedEntity.Consignment.PlaceOfAcceptance.Country; set { WrappedEntity.Consignment.PlaceOfAcceptance.Country = value; OnPropertyChanged(nameof(PlaceOfAcceptanceCountry)); } }
        public string PlaceOfDeliveryCountry { get => WrappedEntity.Consignment.PlaceOfDelivery.Country; set { WrappedEntity.Consignment.PlaceOfDelivery.Country = value; OnPropertyChanged(nameof(PlaceOfDeliveryCountry)); } }
        public string PlaceOfLoadingCountry { get => WrappedEntity.Consignment.PlaceOfLoading.Country; set { WrappedEntity.Consignment.PlaceOfLoading.Country = value; OnPropertyChanged(nameof(PlaceOfLoadingCountry)); } }
        public string PlaceOfUnLoadingCountry { get => WrappedEntity.Consignment.PlaceOfUnloading.Country; set { WrappedEntity.Consignment.PlaceOfUnloading.Country = value; OnPropertyChanged(nameof(PlaceOfUnLoadingCountry)); } }
        public string PlaceOfAcceptanceUnLocode { get => WrappedEntity.Consignment.PlaceOfAcceptance.UnLocode; set { WrappedEntity.Consignment.PlaceOfAcceptance.UnLocode = value; OnPropertyChanged(nameof(PlaceOfAcceptanceUnLocode)); } }
        public string PlaceOfDeliveryUnLocode { get => WrappedEntity.Consignment.PlaceOfDelivery.UnLocode; set { WrappedEntity.Consignment.PlaceOfDelivery.UnLocode = value; OnPropertyChanged(nameof(PlaceOfDeliveryUnLocode)); } }
        public string PlaceOfLoadingUnLocode { get => WrappedEntity.Consignment.PlaceOfLoading.UnLocode; set { WrappedEntity.Consignment.PlaceOfLoading.UnLocode = value; OnPropertyChanged(nameof(PlaceOfLoadingUnLocode)); } }
        public string PlaceOfUnloadingUnLocode { get => WrappedEntity.Consignment.PlaceOfUnloading.UnLocode; set { WrappedEntity.Consignment.PlaceOfUnloading.UnLocode = value; OnPropertyChanged(nameof(PlaceOfUnloadingUnLocode)); } }
       
        /// <summary>
        /// Held only here, not on the entity; like the other setters, setting it marks the object
        /// dirty.
        /// </summary>
        private string m_CurrentValidationContext;
        public string CurrentValidationContext { get => m_CurrentValidationContext; set { m_CurrentValidationContext = value; OnPropertyChanged(nameof(CurrentValidationContext)); } }
        #endregion

        #region addition properties

        /// <summary>
        /// Plain auto-property: setting it raises no PropertyChanged and leaves IsDirty unchanged.
        /// </summary>
        public string AcceptedLocalReferenceNumber { get; set; }

        #endregion

        #region parties

        /// <summary>
        /// Party view objects are created once in the constructor, and BindPropertyChangedEvents
        /// relays their PropertyChanged; assigning a new party object afterwards leaves the handler
        /// on the old one and none on the new one.
        /// </summary>
        public IcsPartyViewObject Consignor { get; set; }
        public IcsPartyViewObject Consignee { get; set; }
        public IcsPartyViewObject Declarant { get; set; }
        public IcsPartyViewObject Carrier { get; set; }
        public IcsPartyViewObject Representative { get; set; }

        #endregion

        /// <summary>
        /// The Available lists are ordinary lists with no change events, so filling or replacing
        /// them never marks the declaration dirty.
        /// </summary>
        public IList<RepresentationStatusCodeViewObject> AvailableRepresentationStatusCodes { get; set; } = new List<RepresentationStatusCodeViewObject>();

        public IList<BorderTransportModeViewObject> AvailableModeOfTransportCodes { get; set; } = new List<BorderTransportModeViewObject>();

        public IList<ReEntryIndicatorViewObject> AvailableReEntryIndicatorCodes { get; set; } = new List<ReEntryIndicatorViewObject>();

        public IList<TypeOfIdentificationOfMeansOfTransportViewObject> AvailableTypeOfIdentifications { get; set; } = new List<TypeOfIdentificationOfMeansOfTransportViewObject>();

        public IList<SpecificCircumstancesViewObject> AvailableSpecificCircumstances { get; set; } = new List<SpecificCircumstancesViewObject>();

        public IList<TypeOfMeansOfTransportViewObject> AvailableTypeOfMeansOfTransports { get; set; } = new List<TypeOfMeansOfTransportViewObject>();

        /// <summary>
        /// Read-only binding lists: the instances never change, which lets the constructor
        /// subscribe to their ListChanged once. The add, remove and blank-row methods keep their
        /// contents in step with the matching domain lists.
        /// </summary>
        public BindingList<IcsDeclarationHeaderRoutingCountriesViewObject> RoutingCountries { get; } = new BindingList<IcsDeclarationHeaderRoutingCountriesViewObject>();

        public BindingList<IcsDeclarationHeaderSupportingDocumentViewObject> SupportingDocuments { get; } = new BindingList<IcsDeclarationHeaderSupportingDocumentViewObject>();

        public BindingList<IcsDeclarationHeaderAdditionalSupplyChainActorsViewObject> AdditionalSupplyChainActors { get; } = new BindingList<IcsDeclarationHeaderAdditionalSupplyChainActorsViewObject>();

        /// <summary>
        /// Houses has no ListChanged subscription; only each house's PropertyChanged is relayed,
        /// and AddNewHouse and RemoveHouse raise the Houses notification themselves.
        /// </summary>
        public BindingList<IcsHouseConsignmentViewObject> Houses { get; } = new BindingList<IcsHouseConsignmentViewObject>();

        /// <summary>
        /// Bound to Houses; its Current item is the house that AddNewHouseItem and RemoveHouseItem
        /// operate on.
        /// </summary>
        public BindingSource HouseConsignmentsBindingSource { get; }

        /// <summary>
        /// Chained to HouseConsignmentsBindingSource with data member ItemsBindingSource, so it
        /// follows whichever house is current and shows that house's items.
        /// </summary>
        public BindingSource HouseConsignmentItemsBindingSource { get; }

        public IList<TransportChargesMethodOfPaymentViewObject> AvailableMethodsOfPayments { get; set; } = new List<TransportChargesMethodOfPaymentViewObject>();

        public IList<TransportDocumentTypeViewObject> AvailableTransportDocumentTypes { get; set; } = new List<TransportDocumentTypeViewObject>();

        /// <summary>
        /// Set to true by every notification in this class; nothing here sets it back to false.
        /// </summary>
        public bool IsDirty { get; set; }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Order matters: the scalar and party setup comes first, the houses and child lists are
        /// filled next, and the event subscriptions are made last, so filling the lists raises no
        /// relayed notifications.
        /// </summary>
        public IcsDeclarationViewObject(Domain.Entities.Ics.IIcsDeclaration icsDeclaration)
        {
            WrappedEntity = icsDeclaration;
            MovementReferenceNumber = icsDeclaration.MovementReferenceNumber;
            AcceptanceDate = icsDeclaration.AcceptanceDateUtc;
            
            Consignor = new IcsPartyViewObject(WrappedEntity.Consignment.Consignor, IcsPartyControl.IcsPartyType.Consignor);
            Consignee = new IcsPartyViewObject(WrappedEntity.Consignment.Consignee, IcsPartyControl.IcsPartyType.Consignee);
            Carrier = new IcsPartyViewObject(WrappedEntity.Consignment.Carrier, IcsPartyControl.IcsPartyType.Carrier);
            Declarant = new IcsPartyViewObject(WrappedEntity.Declarant, IcsPartyControl.IcsPartyType.Declarant);
            Representative = new IcsPartyViewObject(WrappedEntity.Representative, IcsPartyControl.IcsPartyType.Representative);

            // The items binding source below is built on this one, so this one must exist first.
            HouseConsignmentsBindingSource = new BindingSource
            {
                DataSource = Houses
            };

            // The data member is a string resolved at runtime against the current house's
            // ItemsBindingSource property.
            HouseConsignmentItemsBindingSource = new BindingSource(HouseConsignmentsBindingSource, "ItemsBindingSource");

            WrapHouseConsignments(icsDeclaration.Consignment.HouseConsignments);

            // Runs before BindPropertyChangedEvents, so adding these existing rows raises
            // ListChanged with no handler attached and does not mark the declaration dirty.
            SetupSubordinateList(RoutingCountries, WrappedEntity.ActiveBorderTransportMeans.RoutingCountries);
            SetupSubordinateList(SupportingDocuments, WrappedEntity.Consignment.SupportingDocuments);
            SetupSubordinateList(AdditionalSupplyChainActors, WrappedEntity.Consignment.AdditionalSupplyChainActors);
            
            // Must come after all lists and houses are filled; only the houses present at this
            // point are subscribed here.
            BindPropertyChangedEvents();
        }

        #region add/remove subordinates

        /// <summary>
        /// Wraps each domain entity in a new view object and appends it, keeping the domain order.
        /// A null or empty backing list leaves listToPopulate untouched.
        /// </summary>
        private void SetupSubordinateList<TViewObject, TDomainObject>(IList<TViewObject> listToPopulate, IList<TDomainObject> domainBackingList)
            where TViewObject : class, IEntityListViewObject<TDomainObject>, new()
            where TDomainObject : ISequoiaEntity
        {
            if (domainBackingList == null || !domainBackingList.Any())
            {
                return;
            }

            foreach (var domainObject in domainBackingList)
            {
                var viewObject = new TViewObject();
                viewObject.WrapEntity(domainObject);
                listToPopulate.Add(viewObject);
            }
        }

        /// <summary>
        /// Builds the house view objects in parallel, then adds them to Houses on the calling
        /// thread in HouseNumber order, because ConcurrentBag returns items in no fixed order.
        /// Houses therefore follows HouseNumber order, while the domain list keeps its own order.
        /// </summary>
        private void WrapHouseConsignments(IList<Domain.Entities.Ics.IIcsHouseConsignment> houseConsignments)
        {
            var houseViewObjects = new ConcurrentBag<IcsHouseConsignmentViewObject>();
            // Parallelism is capped at twice the processor count, so 8 cores allow at most 16
            // concurrent workers. Each IcsHouseConsignmentViewObject constructor runs on a worker
            // thread alongside the others; the BindingList Houses is not touched inside the loop.
            Parallel.ForEach(houseConsignments, new ParallelOptions { MaxDegreeOfParallelism = Environment.ProcessorCount * 2 }, house =>
            {
                var houseViewObject = new IcsHouseConsignmentViewObject(house);
                houseViewObjects.Add(houseViewObject);
            });

            // OrderBy is stable, but the bag's order varies, so houses sharing a HouseNumber can
            // come out in either order from one run to the next.
            foreach (var houseViewObject in houseViewObjects.OrderBy(x => x.HouseNumber))
            {
                Houses.Add(houseViewObject);
            }
        }

        /// <summary>
        /// Removes subscriptions to all change events of the child lists, parties and houses
        /// </summary>
        private void UnbindPropertyChangedEvents()
        {
            // Removing a handler that was never added is a no-op in C#, so this is harmless on the
            // first call from BindPropertyChangedEvents.
            RoutingCountries.ListChanged -= OnListChanged;
            SupportingDocuments.ListChanged -= OnListChanged;
            AdditionalSupplyChainActors.ListChanged -= OnListChanged;
            Consignor.PropertyChanged -= OnChildPropertyChanged;
            Consignee.PropertyChanged -= OnChildPropertyChanged;
            Carrier.PropertyChanged -= OnChildPropertyChanged;
            Declarant.PropertyChanged -= OnChildPropertyChanged;
            Representative.PropertyChanged -= OnChildPropertyChanged;
            // Only the houses currently in Houses are detached; a house already taken out by
            // RemoveHouse was detached there.
            foreach (var house in Houses)
            {
                house.PropertyChanged -= OnChildPropertyChanged;
            }
        }

        /// <summary>
        /// Detaches first, so calling this again never leaves a handler subscribed twice, which
        /// would relay each change twice.
        /// </summary>
        private void BindPropertyChangedEvents()
        {
            UnbindPropertyChangedEvents();

            // intercept changes on each lists and mark the reference as dirty upon changes
            RoutingCountries.ListChanged += OnListChanged;
            SupportingDocuments.ListChanged += OnListChanged;
            AdditionalSupplyChainActors.ListChanged += OnListChanged;
            Consignor.PropertyChanged += OnChildPropertyChanged;
            Consignee.PropertyChanged += OnChildPropertyChanged;
            Carrier.PropertyChanged += OnChildPropertyChanged;
            Declarant.PropertyChanged += OnChildPropertyChanged;
            Representative.PropertyChanged += OnChildPropertyChanged;
            // Houses added later through AddNewHouse are subscribed there, not here.
            foreach (var house in Houses)
            {
                house.PropertyChanged += OnChildPropertyChanged;
            }
        }

        /// <summary>
        /// Relays any ListChanged, whether add, remove, reset or item change, under the fixed name
        /// BindingList rather than the list's own property name.
        /// </summary>
        private void OnListChanged(object sender, ListChangedEventArgs e)
        {
            OnPropertyChanged("BindingList");
        }

        /// <summary>
        /// Central notification point for this object's own setters and the add and remove methods.
        /// It sets IsDirty before raising the event, so a handler that reads IsDirty sees true.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            IsDirty = true;
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Relays a child's change with the child's property name and this object as sender, so
        /// listeners cannot tell from the event which party or house changed.
        /// </summary>
        private void OnChildPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            IsDirty = true;
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(e.PropertyName));
        }

        #region house events

        /// <summary>
        /// Delegate type for HouseConsignmentAdded; it takes the new house view object itself, not
        /// an EventArgs.
        /// </summary>
        public delegate void IcsHouseConsignmentAddedEventArgs(IcsHouseConsignmentViewObject houseConsignmentViewObject);

        public event IcsHouseConsignmentAddedEventArgs HouseConsignmentAdded;

        /// <summary>
        /// Adds to Houses, then to the domain list, then subscribes to the house. It raises
        /// HouseConsignmentAdded before the Houses notification, so those handlers run before this
        /// call sets IsDirty. Returns the new view object.
        /// </summary>
        public IcsHouseConsignmentViewObject AddNewHouse(Domain.Entities.Ics.IIcsHouseConsignment newHouse)
        {
            var houseViewObject = new IcsHouseConsignmentViewObject(newHouse);
            this.Houses.Add(houseViewObject);
            this.WrappedEntity.Consignment.HouseConsignments.Add(newHouse);
            houseViewObject.PropertyChanged += OnChildPropertyChanged;
            this.HouseConsignmentAdded?.Invoke(houseViewObject);
            OnPropertyChanged(nameof(Houses));
            return houseViewObject;
        }

        /// <summary>
        /// Unsubscribes first, so later edits to the removed house no longer mark this declaration
        /// dirty. The view object is matched by reference in Houses, and its WrappedEntity in the
        /// domain list; the BindingList removal returns false if the house is absent.
        /// </summary>
        public void RemoveHouse(IcsHouseConsignmentViewObject houseConsignmentToRemove)
        {
            houseConsignmentToRemove.PropertyChanged -= OnChildPropertyChanged;
            this.Houses.Remove(houseConsignmentToRemove);
            this.WrappedEntity.Consignment.HouseConsignments.Remove(houseConsignmentToRemove.WrappedEntity);
            OnPropertyChanged(nameof(Houses));
        }


        #endregion

        #region house items events

        /// <summary>
        /// Forwarded from the current house's ItemAdded event; AddNewHouseItem wires it up.
        /// </summary>
        public event IcsHouseConsignmentViewObject.IcsHouseConsignmentItemAddedEventArgs HouseConsignmentItemAdded;

        /// <summary>
        /// Works on HouseConsignmentsBindingSource.Current, so a house must be selected: with no
        /// current item the cast yields null and the next line throws NullReferenceException.
        /// </summary>
        public IcsHouseConsignmentItemViewObject AddNewHouseItem(Domain.Entities.Ics.IIcsHouseConsignmentItem newHouseItem)
        {
            var selectedHouse = (IcsHouseConsignmentViewObject) this.HouseConsignmentsBindingSource.Current;
            // Removing before adding keeps the forwarding to one subscription per house, however
            // often this is called. It attaches the delegate HouseConsignmentItemAdded holds right
            // now, so handlers added to that event later reach this house only after the next
            // call; with no subscribers both lines do nothing.
            selectedHouse.ItemAdded -= HouseConsignmentItemAdded;
            selectedHouse.ItemAdded += HouseConsignmentItemAdded;
            // This method raises no PropertyChanged of its own, unlike RemoveHouseItem.
            var item = selectedHouse.AddNewItem(newHouseItem);

            return item;
        }

        /// <summary>
        /// Also acts on the current house. After the removal it raises PropertyChanged named Items,
        /// taken from the house view object's member name, which sets IsDirty here.
        /// </summary>
        public void RemoveHouseItem(IcsHouseConsignmentItemViewObject houseConsignmentItemToRemove)
        {
            var selectedHouse = (IcsHouseConsignmentViewObject) this.HouseConsignmentsBindingSource.Current;
            selectedHouse.RemoveItem(houseConsignmentItemToRemove);

            OnPropertyChanged(nameof(IcsHouseConsignmentViewObject.Items));
        }

        #endregion

        /// <summary>
        /// Prunes empty rows from the three header lists, then asks every house to prune its own;
        /// houses are never removed here, even if empty.
        /// </summary>
        public void RemoveBlankRows()
        {
            RemoveBlankRows(RoutingCountries, WrappedEntity.ActiveBorderTransportMeans.RoutingCountries);
            RemoveBlankRows(SupportingDocuments, WrappedEntity.Consignment.SupportingDocuments);
            RemoveBlankRows(AdditionalSupplyChainActors, WrappedEntity.Consignment.AdditionalSupplyChainActors);

            foreach (var house in Houses)
            {
                house.RemoveBlankRows();
            }
        }

        /// <summary>
        /// Removes any row of <paramref name="listToFinalise"/> which are blank. Both <paramref name="listToFinalise"/> and <paramref name="domainBackingList"/> will be altered by this call 
        /// </summary>
        /// <typeparam name="TViewObject"></typeparam>
        /// <typeparam name="TDomainObject"></typeparam>
        /// <param name="listToFinalise"></param>
        /// <param name="domainBackingList"></param>
        private void RemoveBlankRows<TViewObject, TDomainObject>(IList<TViewObject> listToFinalise, IList<TDomainObject> domainBackingList)
            where TViewObject : class, IEntityListViewObject<TDomainObject>, new()
            where TDomainObject : ISequoiaEntity
        {
           
            // gets any viewObjects which are empty (ie no data entered) and removes them both from the view object list and the domain object list
            var emptyViewObjects = listToFinalise.Where(x => x.IsEmpty).ToArray();
            // The ToArray above takes a snapshot, which is needed because removing from
            // listToFinalise while still enumerating the Where query would throw
            // InvalidOperationException.
            if (!emptyViewObjects.Any())
            {
                return;
            }

            foreach (var viewObject in emptyViewObjects)
            {
                // Each Remove on a binding list raises ListChanged, so once events are bound a
                // removal marks the declaration dirty; when nothing is empty, the early return
                // leaves IsDirty alone.
                listToFinalise.Remove(viewObject);
                domainBackingList.Remove(viewObject.WrappedEntity);
            }
        }

        /// <summary>
        /// Adds a new subordinate object to the <see cref="IcsDeclarationViewObject"/>The subordinate type determines which child collection it is added to 
        /// </summary>
        /// <typeparam name="TViewObject"></typeparam>
        /// <typeparam name="TDomain"></typeparam>
        /// <param name="subordinate"></param>
        /// <returns></returns>
        internal TViewObject AddSubordinate<TViewObject, TDomain>(TDomain subordinate)
            where TViewObject : class, IEntityListViewObject<TDomain>, new()
            where TDomain : ISequoiaEntity
        {
            // Dispatches on the runtime domain interface in this order, so an entity implementing
            // more than one goes to the first matching list. The as cast returns null if
            // TViewObject is not the view object type chosen here, for example when asking for a
            // supporting document view object while passing a routing country.
            if (subordinate is Domain.Entities.Ics.IIcsRoutingCountry routingCountry)
            {
                return AddSubordinate<IcsDeclarationHeaderRoutingCountriesViewObject, Domain.Entities.Ics.IIcsRoutingCountry>(routingCountry, RoutingCountries, WrappedEntity.ActiveBorderTransportMeans.RoutingCountries) as TViewObject;
            }
            
            if(subordinate is Domain.Entities.Ics.IIcsSupportingDocument supportingDocument)
            {
                return AddSubordinate<IcsDeclarationHeaderSupportingDocumentViewObject, Domain.Entities.Ics.IIcsSupportingDocument>(supportingDocument, SupportingDocuments, WrappedEntity.Consignment.SupportingDocuments) as 
                    TViewObject;
            }

            if (subordinate is Domain.Entities.Ics.IIcsAdditionalSupplyChainActor additionalSupplyChainActor)
            {
                return AddSubordinate<IcsDeclarationHeaderAdditionalSupplyChainActorsViewObject, Domain.Entities.Ics.IIcsAdditionalSupplyChainActor>(additionalSupplyChainActor, AdditionalSupplyChainActors, WrappedEntity.Consignment.AdditionalSupplyChainActors) as TViewObject;
            }

             // Reached for any entity that implements none of the three interfaces.
             throw new ArgumentException($"Unexpected type of [{subordinate.GetType()}] being added to ICS declaration item view object");
        }

        /// <summary>
        /// Wraps and numbers the view object, then adds to the domain list before the binding list,
        /// so ListChanged handlers already find the entity in the domain list.
        /// </summary>
        private TSubordinateViewObject AddSubordinate<TSubordinateViewObject, TDomain>(TDomain sequoiaEntity, BindingList<TSubordinateViewObject> listToAddTo, IList<TDomain> domainList)
            where TSubordinateViewObject : class, IEntityListViewObject<TDomain>, new() where TDomain : ISequoiaEntity
        {
            var viewObject = new TSubordinateViewObject();
            viewObject.WrapEntity(sequoiaEntity);

            // The next order is one above the largest existing Order, so with rows ordered 1, 2
            // and 5 the new row gets 6. For an empty list, DefaultIfEmpty supplies the default of
            // Order's type, which gives 1 for an int Order.
            viewObject.Order = listToAddTo.Select(x => x.Order).DefaultIfEmpty().Max() + 1;

            domainList.Add(sequoiaEntity);

            listToAddTo.Add(viewObject);

            return viewObject;
        }

        /// <summary>
        /// Removes the specified subordinate object from the <see cref="IcsDeclarationViewObject"/>. The subordinate type determines which child collection to remove it from
        /// </summary>
        /// <typeparam name="TViewObject"></typeparam>
        /// <typeparam name="TDomain"></typeparam>
        /// <param name="viewObjectToRemove"></param>
        internal void RemoveSubordinate<TViewObject, TDomain>(TViewObject viewObjectToRemove)
            where TViewObject : class, IEntityListViewObject<TDomain>
            where TDomain : ISequoiaEntity
        {
            // Matches exact runtime types, so a subclass of these view objects matches none of
            // them and reaches the exception.
            if (viewObjectToRemove.GetType() == typeof(IcsDeclarationHeaderRoutingCountriesViewObject))
            {
                RemoveSubordinate(viewObjectToRemove as IcsDeclarationHeaderRoutingCountriesViewObject, 
                    RoutingCountries, 
                    WrappedEntity.ActiveBorderTransportMeans.RoutingCountries);
                return;
            }

            if (viewObjectToRemove.GetType() == typeof(IcsDeclarationHeaderSupportingDocumentViewObject))
            {
                RemoveSubordinate(viewObjectToRemove as IcsDeclarationHeaderSupportingDocumentViewObject,
                    SupportingDocuments,
                    WrappedEntity.Consignment.SupportingDocuments);
                return;
            }

            if (viewObjectToRemove.GetType() == typeof(IcsDeclarationHeaderAdditionalSupplyChainActorsViewObject))
            {
                RemoveSubordinate(viewObjectToRemove as IcsDeclarationHeaderAdditionalSupplyChainActorsViewObject,
                    AdditionalSupplyChainActors,
                    WrappedEntity.Consignment.AdditionalSupplyChainActors);
                return;
            }

            throw new ArgumentException($"Unexpected type of [{viewObjectToRemove.GetType()}] being added to ICS declaration view object");
        }

        /// <summary>
        /// Removes from the domain list first, then from the binding list, whose ListChanged marks
        /// the declaration dirty; both removals match the wrapped entity and the view object by
        /// reference.
        /// </summary>
        private void RemoveSubordinate<TSubordinateViewObject, TDomain>(TSubordinateViewObject viewObject, BindingList<TSubordinateViewObject> bindingListToRemoveFrom, IList<TDomain> domainListToRemoveFrom)
                    where TSubordinateViewObject : class, IEntityListViewObject<TDomain>
                    where TDomain : ISequoiaEntity
        {
            domainListToRemoveFrom.Remove(viewObject.WrappedEntity);
            bindingListToRemoveFrom.Remove(viewObject);
        }
        

        #endregion
    }
}
