/*
 * Presents a house consignment entity to Windows Forms data binding. Scalar properties read and
 * write straight through to the wrapped entity. Each child collection is mirrored by a BindingList
 * of view objects, filled once at construction and ordered by sequence number or goods item
 * number. Adds and removals go through this class so the view list and the entity's own list
 * change together. Change events from the parties, the items and the lists are caught here, turned
 * into recalculated totals such as the guarantee sum and package count, used to mark the object
 * dirty and re-raised to listeners. Before saving, callers can strip empty rows and renumber the
 * rows' Order values.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Linq.Dynamic.Core;
using System.Windows.Forms;
using CYRETIX.Sequoia.Client.Ctc.TransitMovementEditor.ViewObjects;
using CYRETIX.Sequoia.Client.Infrastructure.Lists;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration;

#endregion

namespace CYRETIX.Sequoia.Client.Ctc.DeclarationEditor.ViewObjects
{
    public class CtcHouseConsignmentViewObject : INotifyPropertyChanged
    {
        #region Fields
        /// <summary>
        /// Kept equal to Items.Count by the constructor, AddNewItem and RemoveItem; changing Items
        /// any other way leaves this count out of step with the list.
        /// </summary>
        private int m_HouseItemsCount;
        private int? m_PackagesCount;
        private string m_SelectedTransportChargesMethodOfPayment;
        private decimal? m_PotentialGuaranteeAmount;
        #endregion

        #region Properties

        /// <summary>
        /// The getter returns the value last set through this property, not the entity's value. The
        /// setter also passes the value through TransportChargesMethodOfPayment, so the entity is
        /// updated and a change notification for that property is raised.
        /// </summary>
        public string SelectedTransportChargesMethodsOfPayment
        {
            get { return m_SelectedTransportChargesMethodOfPayment; }
            set
            {
                m_SelectedTransportChargesMethodOfPayment = value;
                TransportChargesMethodOfPayment = value;
            }
        }
        /// <summary>
        /// Must be set before any pass-through property is read, since each of them dereferences
        /// it; the constructor assigns it first.
        /// </summary>
        public ICtcHouseConsignment WrappedEntity { get; set; }
        /// <summary>
        /// Set to true by the item and party change handlers; nothing in this class sets it back to
        /// false.
        /// </summary>
        public bool IsDirty { get; set; }
        /// <summary>
        /// This and the pass-through properties below store nothing locally: each reads and writes
        /// the entity and raises PropertyChanged with its own property name.
        /// </summary>
        public int? SequenceNumber
        {
            get { return WrappedEntity.SequenceNumber; }
            set
            {
                WrappedEntity.SequenceNumber = value;
                OnPropertyChanged("SequenceNumber");
            }
        }

        public string TraderReference
        {
            get { return WrappedEntity.TraderReferenceUcr; }
            set
            {
                WrappedEntity.TraderReferenceUcr = value;
                OnPropertyChanged("TraderReference");
            }
        }

        public string DispatchCountry
        {
            get { return WrappedEntity.DispatchCountry; }
            set
            {
                WrappedEntity.DispatchCountry = value;
                OnPropertyChanged("DispatchCountry");
            }
        }

        public string DestinatationCountry
        {
            get { return WrappedEntity.DestinationCountry; }
            set
            {
                WrappedEntity.DestinationCountry = value;
                OnPropertyChanged("DestinatationCountry");
            }
        }

        public Decimal? GrossMass
        {
            get { return WrappedEntity.GrossMass; }
            set
            {
                WrappedEntity.GrossMass = value;
                OnPropertyChanged("GrossMass");
            }
        }

        public string TransportChargesMethodOfPayment
        {
            get { return WrappedEntity.TransportChargesMethodOfPayment; }
            set
            {
                WrappedEntity.TransportChargesMethodOfPayment = value;
                OnPropertyChanged("TransportChargesMethodOfPayment");
            }
        }

        public CtcPartyViewObject Consignor { get; private set; }

        /// <summary>
        /// Shows the consignor's name, or its identification number when the name is null or empty;
        /// for example, Name "" and IdentificationNumber "GB123" give "GB123". A change
        /// notification for it comes from OnPartViewObjectPropertyChanged when either value
        /// changes.
        /// </summary>
        public string ConsignorDisplayValue
        {
            get
            {
                return string.IsNullOrEmpty(Consignor.Name)
                           ? Consignor.IdentificationNumber
                           : Consignor.Name;
            }
        }

        public CtcPartyViewObject Consignee { get; private set; }

        /// <summary>
        /// Same fallback as ConsignorDisplayValue, applied to the consignee.
        /// </summary>
        public string ConsigneeDisplayValue
        {
            get
            {
                return string.IsNullOrEmpty(Consignee.Name)
                           ? Consignee.IdentificationNumber
                           : Consignee.Name;
            }
        }

        public int HouseItemsCount
        {
            get { return m_HouseItemsCount; }
            private set
            {
                m_HouseItemsCount = value;
                OnPropertyChanged("HouseItemsCount");
            }
        }

        /// <summary>
        /// Computed on every read from the items' packages rather than stored. Listeners learn of a
        /// new value only through the explicit "PackagesCount" notifications raised when an item is
        /// removed or a child reports a Packages change.
        /// </summary>
        public int? PackagesCount
        {
            get { return GetPackagesCount(); }
        }

        /// <summary>
        /// Recomputed by SetHousePotentialGuaranteeAmount at construction, on item removal and
        /// whenever an item reports a PotentialGuaranteeAmount change.
        /// </summary>
        public decimal? PotentialGuaranteeAmount
        {
            get { return m_PotentialGuaranteeAmount; }
            private set
            {
                m_PotentialGuaranteeAmount = value;
                OnPropertyChanged("PotentialGuaranteeAmount");
            }
        }
        
        /// <summary>
        /// Created in the constructor over Items before the items are wrapped, so it sees every
        /// later addition to that list.
        /// </summary>
        public BindingSource ItemsBindingSource { get; }
        /// <summary>
        /// Each subordinate list starts empty and is filled once in the constructor from the
        /// matching entity list. After that, AddSubordinate, RemoveSubordinate and RemoveBlankRows
        /// change the view list and the entity list together.
        /// </summary>
        public BindingList<CtcTransportMeansViewObject> DepartureTransportationMeans { get; } =
            new BindingList<CtcTransportMeansViewObject>();

        public BindingList<CtcPreviousDocumentViewObject> PreviousDocuments { get; } =
            new BindingList<CtcPreviousDocumentViewObject>();

        public BindingList<CtcSupportingDocumentViewObject> SupportingDocuments { get; } =
            new BindingList<CtcSupportingDocumentViewObject>();

        public BindingList<CtcDocumentViewObject> TransportDocuments { get; } =
            new BindingList<CtcDocumentViewObject>();

        public BindingList<CtcAdditionalInformationViewObject> AdditionalInformation { get; } =
            new BindingList<CtcAdditionalInformationViewObject>();

        public BindingList<CtcDocumentViewObject> AdditionalReferences { get; } =
            new BindingList<CtcDocumentViewObject>();
        public BindingList<CtcSupplyChainActorViewObject> AdditionalSupplyChainActors { get; } =
            new BindingList<CtcSupplyChainActorViewObject>();

        public BindingList<CtcHouseConsignmentItemViewObject> Items { get; } =
            new BindingList<CtcHouseConsignmentItemViewObject>();

        #endregion

        #region Constructors and init

        /// <summary>
        /// The order of steps matters. WrappedEntity comes first because the parties and lists read
        /// from it. Items must be wrapped before HouseItemsCount and the guarantee total are
        /// derived from them. Event binding runs last, so filling the lists does not trigger the
        /// ListChanged forwarding. Notifications raised during construction reach no one, because
        /// nothing can have subscribed yet.
        /// </summary>
        public CtcHouseConsignmentViewObject(ICtcHouseConsignment houseConsignment)
        {
            WrappedEntity = houseConsignment;
            Consignor = new CtcPartyViewObject(houseConsignment.Consignor);
            Consignee = new CtcPartyViewObject(houseConsignment.Consignee);
            // These subscriptions stay in place alongside the OnChildPropertyChanged ones added in
            // BindPropertyChangedEvents, so a single party change runs both handlers.
            Consignor.PropertyChanged += OnPartViewObjectPropertyChanged;
            Consignee.PropertyChanged += OnPartViewObjectPropertyChanged;
            ItemsBindingSource = new BindingSource {DataSource = Items};
            WrapItems(houseConsignment.Items);
            HouseItemsCount = Items.Count;
            SetHousePotentialGuaranteeAmount();
            SetupSubordinateList(DepartureTransportationMeans, WrappedEntity.DepartureTransportationMeans);
            SetupSubordinateList(PreviousDocuments, WrappedEntity.PreviousDocuments);
            SetupSubordinateList(SupportingDocuments, WrappedEntity.SupportingDocuments);
            SetupSubordinateList(TransportDocuments, WrappedEntity.TransportDocuments);
            SetupSubordinateList(AdditionalInformation, WrappedEntity.AdditionalInformation);
            SetupSubordinateList(AdditionalReferences, WrappedEntity.AdditionalReferences);
            SetupSubordinateList(AdditionalSupplyChainActors, WrappedEntity.AdditionalSupplyChainActors);
            BindPropertyChangedEvents();
        }

        /// <summary>
        /// Sums the potential guarantee amounts of the house items that have one.
        /// </summary>
        private void SetHousePotentialGuaranteeAmount()
        {
            // Starts as null rather than 0 so that a house whose items have no amount reports no
            // amount instead of zero. For example, item amounts 10, null and 5.5 give 15.5, while
            // all-null amounts give null.
            decimal? potentialAmount = null;

            foreach (var item in Items)
            {
                if (item.PotentialGuaranteeAmount.HasValue)
                {
                    // The ?? turns null into 0 when the first amount is found, because adding to a
                    // null decimal? would leave it null.
                    potentialAmount = potentialAmount ?? 0;
                    potentialAmount += item.PotentialGuaranteeAmount;
                }
            }

            PotentialGuaranteeAmount = potentialAmount;
        }

        /// <summary>
        /// Sums NumberOfPackages over every package of every item, skipping items with no Packages
        /// list and packages with no count. Items whose packages hold 3 and null, and 2, give 5;
        /// when there are no counts at all the result is null rather than 0.
        /// </summary>
        private int? GetPackagesCount()
        {
            int? packagesQty = null;

            foreach (var item in Items.Where(x => x.Packages != null))
            {
                var packages = item.Packages.Where(x => x.NumberOfPackages.HasValue).ToList();

                if (packages.Any())
                {
                    var qty = packages.Sum(x => x.NumberOfPackages.Value);
                    packagesQty = packagesQty.HasValue ? packagesQty + qty : qty;
                }
            }

            return packagesQty;
        }

        /// <summary>
        /// Used to set some of the more simple domain list types that don't require
        /// any specific processing of the object being added.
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
            // A null or empty entity list leaves the view list empty.
            if (domainBackingList == null || !domainBackingList.Any())
            {
                return;
            }

            // The sort uses System.Linq.Dynamic.Core with the member name given as a string,
            // resolved at run time, so each domain type passed here needs a SequenceNumber member.
            // Only the enumeration is sorted; the entity list keeps its own order.
            foreach (
                TDomainObject item in
                    domainBackingList.AsQueryable().OrderBy("SequenceNumber"))
            {
                var viewObject = new TViewObject();
                viewObject.WrapEntity(item);
                listToPopulate.Add(viewObject);
            }
        }
        #endregion

        #region Binding

        /// <summary>
        /// The child lists don't bind property changed events because the wrapper
        /// classes have non-domain parent items which are the subject of the events.
        /// This also sets the binding on the child inside this list.
        /// Because of this and the need to make sure a Unbinding happens twice
        /// the Binding and Unbinding of the collections has been moved to methods.
        /// </summary>
        private void BindPropertyChangedEvents()
        {
            // Unsubscribing first makes the method repeatable. Removing a handler that is not
            // attached does nothing in C#, and without this step a second call would attach every
            // handler twice and double each forwarded event.
            UnBindPropertyChangedEvents();
            DepartureTransportationMeans.ListChanged += OnListChanged;
            PreviousDocuments.ListChanged += OnListChanged;
            SupportingDocuments.ListChanged += OnListChanged;
            TransportDocuments.ListChanged += OnListChanged;
            AdditionalInformation.ListChanged += OnListChanged;
            AdditionalReferences.ListChanged += OnListChanged;
            AdditionalSupplyChainActors.ListChanged += OnListChanged;
            Consignor.PropertyChanged += OnChildPropertyChanged;
            Consignee.PropertyChanged += OnChildPropertyChanged;

            // Only the items present at this point are covered; AddNewItem subscribes items added
            // later.
            foreach (var item in Items)
            {
                item.PropertyChanged += OnChildPropertyChanged;
            }
        }

        /// <summary>
        /// The child lists don't bind property changed events because the wrapper
        /// classes have non-domain parent items which are the subject of the events.
        /// This also sets the binding on the child inside this list.
        /// Because of this and the need to make sure a Unbinding happens twice
        /// the Binding and Unbinding of the collections has been moved to methods.
        /// </summary>
        private void UnBindPropertyChangedEvents()
        {
            Consignee.PropertyChanged -= OnChildPropertyChanged;
            DepartureTransportationMeans.ListChanged -= OnListChanged;
            PreviousDocuments.ListChanged -= OnListChanged;
            SupportingDocuments.ListChanged -= OnListChanged;
            TransportDocuments.ListChanged -= OnListChanged;
            AdditionalInformation.ListChanged -= OnListChanged;
            AdditionalReferences.ListChanged -= OnListChanged;
            AdditionalSupplyChainActors.ListChanged -= OnListChanged;
            Consignor.PropertyChanged -= OnChildPropertyChanged;
            Consignee.PropertyChanged -= OnChildPropertyChanged;

            foreach (var item in Items)
            {
                item.PropertyChanged -= OnChildPropertyChanged;
            }
        }

        /// <summary>
        /// A change in any subordinate list is reported under the single name "BindingList" rather
        /// than the list's own name. Unlike the item and party handlers, this handler does not set
        /// IsDirty.
        /// </summary>
        private void OnListChanged(object sender, ListChangedEventArgs e)
        {
            OnPropertyChanged("BindingList");
        }

        // Handle lists
        public CtcHouseConsignmentItemViewObject AddNewItem(ICtcHouseConsignmentItem newHouseItem)
        {
            // The entity goes into the domain list and its wrapper into Items, and the wrapper is
            // then subscribed and counted. ItemAdded listeners receive the new view object before
            // the "Items" notification is raised.
            var viewObject = new CtcHouseConsignmentItemViewObject(newHouseItem);
            WrappedEntity.Items.Add(newHouseItem);
            Items.Add(viewObject);
            viewObject.PropertyChanged += OnChildPropertyChanged;
            HouseItemsCount++;

            // The event is checked for null because invoking an event with no subscribers would
            // throw a NullReferenceException.
            if (ItemAdded != null)
            {
                ItemAdded(viewObject);
            }

            OnPropertyChanged("Items");

            return viewObject;
        }

        public void RemoveItem(CtcHouseConsignmentItemViewObject itemToRemove)
        {
            // The handler is detached first so the removed wrapper no longer reaches this object.
            // Both lists then drop the item, and the totals that depend on the items are
            // recomputed or re-announced.
            itemToRemove.PropertyChanged -= OnChildPropertyChanged;
            Items.Remove(itemToRemove);
            WrappedEntity.Items.Remove(itemToRemove.WrappedEntity);
            HouseItemsCount--;
            SetHousePotentialGuaranteeAmount();
            OnPropertyChanged("PackagesCount");
            OnPropertyChanged("Items");
        }

        /// <summary>
        /// Recomputes or re-announces the totals for the two property names that affect them and
        /// marks the object dirty for any child change. It then re-raises the child's property name
        /// with this object as sender, so the name alone does not tell a listener which item or
        /// party changed.
        /// </summary>
        private void OnChildPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "PotentialGuaranteeAmount")
            {
                SetHousePotentialGuaranteeAmount();
            }

            if (e.PropertyName == "Packages")
            {
                OnPropertyChanged("PackagesCount");
            }

            IsDirty = true;

            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(e.PropertyName));
            }
        }

        #endregion

        #region Initialisation
        private void WrapItems(IList<ICtcHouseConsignmentItem> houseConsignmentItems)
        {
            // Items are wrapped in DeclarationGoodsItemNumber order, not in the entity list's
            // order; the entity list itself is not reordered.
            foreach (var item in houseConsignmentItems.OrderBy(x => x.DeclarationGoodsItemNumber))
            {
                Items.Add(new CtcHouseConsignmentItemViewObject(item));
            }
        }
        #endregion

        private void OnPartViewObjectPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Refreshes the matching display value when a party's Name or IdentificationNumber
            // changes, and marks the object dirty for any party change. The event is forwarded
            // with the party, not this object, as sender. Because the parties are also bound to
            // OnChildPropertyChanged, listeners receive the same name a second time with this
            // object as sender.
            if (e.PropertyName == "Name" || e.PropertyName == "IdentificationNumber")
            {
                if (sender == Consignor)
                {
                    OnPropertyChanged("ConsignorDisplayValue");
                }
                else if (sender == Consignee)
                {
                    OnPropertyChanged("ConsigneeDisplayValue");
                }
            }

            IsDirty = true;

            if (PropertyChanged != null)
            {
                PropertyChanged(sender, new PropertyChangedEventArgs(e.PropertyName));
            }
        }

        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        /// <summary>
        /// Raised by AddNewItem with the new item's view object.
        /// </summary>
        public event CtcHouseConsignmentItemAddedEventArgs ItemAdded;
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Drops the rows whose IsEmpty is true from every subordinate list, in both the view list
        /// and the entity list, and then asks each item to do the same for its own lists.
        /// </summary>
        public void RemoveBlankRows()
        {
            RemoveBlankRows(DepartureTransportationMeans, WrappedEntity.DepartureTransportationMeans);
            RemoveBlankRows(PreviousDocuments, WrappedEntity.PreviousDocuments);
            RemoveBlankRows(SupportingDocuments, WrappedEntity.SupportingDocuments);
            RemoveBlankRows(TransportDocuments, WrappedEntity.TransportDocuments);
            RemoveBlankRows(AdditionalInformation, WrappedEntity.AdditionalInformation);
            RemoveBlankRows(AdditionalReferences, WrappedEntity.AdditionalReferences);
            RemoveBlankRows(AdditionalSupplyChainActors, WrappedEntity.AdditionalSupplyChainActors);
            foreach (var item in Items)
            {
                item.RemoveBlankRows();
            }

        }

        private void RemoveBlankRows<TViewObject, TDomainObject>(IList<TViewObject> listToFinalise,
                                                                 IList<TDomainObject> domainBackingList)
            where TViewObject : class, IEntityListViewObject<TDomainObject>, new()
            where TDomainObject : ISequoiaEntity
        {
            // The empty rows are copied to an array first, because removing from listToFinalise
            // while enumerating the Where query over it would invalidate the enumeration.
            TViewObject[] emptyRows = listToFinalise.Where(x => x.IsEmpty).ToArray();

            if (!emptyRows.Any())
            {
                return;
            }

            foreach (var emptyRow in emptyRows)
            {
                listToFinalise.Remove(emptyRow);
                domainBackingList.Remove(emptyRow.WrappedEntity);
            }
        }

        /// <summary>
        /// Renumbers Order from 1 in each subordinate list, following the view list's current
        /// order, and then does the same inside each item.
        /// </summary>
        public void ReorderSubordinates()
        {
            ReorderSubordinateRows<CtcPreviousDocumentViewObject, ICtcPreviousDocument>(PreviousDocuments);
            ReorderSubordinateRows<CtcSupportingDocumentViewObject, ICtcSupportingDocument>(SupportingDocuments);
            ReorderSubordinateRows<CtcDocumentViewObject, ICtcDocument>(TransportDocuments);
            ReorderSubordinateRows<CtcAdditionalInformationViewObject, ICtcAdditionalInformation>(AdditionalInformation);
            ReorderSubordinateRows<CtcDocumentViewObject, ICtcDocument>(AdditionalReferences);
            ReorderSubordinateRows<CtcSupplyChainActorViewObject, ICtcSupplyChainActor>(AdditionalSupplyChainActors);
            ReorderSubordinateRows<CtcTransportMeansViewObject, ICtcTransportMeans>(DepartureTransportationMeans);

            foreach (var houseChild in Items)
            {
                houseChild.ReorderSubordinates();
            }
        }

        private void ReorderSubordinateRows<TViewObject, TDomainObject>(IList<TViewObject> listToReorder)
            where TViewObject : class, IEntityListViewObject<TDomainObject>, new()
            where TDomainObject : ISequoiaEntity
        {
            if (listToReorder == null)
            {
                return;
            }

            // For example, rows with Order 2, 5 and 9 become 1, 2 and 3; the position in the list,
            // not the old Order value, decides the new number.
            var nextOrder = 1;

            foreach (var viewObject in listToReorder)
            {
                viewObject.Order = nextOrder++;
            }
        }

        internal TViewObject AddSubordinate<TViewObject, TDomain>(TDomain subordinate, string collectionName = null)
            where TViewObject : class, IEntityListViewObject<TDomain>, new()
            where TDomain : ISequoiaEntity
        {
            // The target collection is chosen by the runtime interface of subordinate, checked in
            // a fixed order, so the first match wins. An ICtcDocument can belong to
            // TransportDocuments or AdditionalReferences, so collectionName must be nameof one of
            // them; with any other value such a document falls through and reaches the
            // ArgumentException unless it matches a later interface. Each result is cast with as,
            // so a TViewObject that does not match the wrapper type yields null.
            ICtcTransportMeans transportMeans = subordinate as ICtcTransportMeans;

            if (transportMeans != null)
            {
                return AddSubordinate(transportMeans, DepartureTransportationMeans, WrappedEntity.DepartureTransportationMeans) as TViewObject;
            }

            ICtcPreviousDocument previousDocument = subordinate as ICtcPreviousDocument;

            if (previousDocument != null)
            {
                return AddSubordinate(previousDocument, PreviousDocuments, WrappedEntity.PreviousDocuments) as TViewObject;
            }

            ICtcSupportingDocument supportingDocument = subordinate as ICtcSupportingDocument;

            if (supportingDocument != null)
            {
                return AddSubordinate(supportingDocument, SupportingDocuments, WrappedEntity.SupportingDocuments) as TViewObject;
            }

            ICtcDocument transportDocument = subordinate as ICtcDocument;
            
            if (transportDocument != null && collectionName == nameof(TransportDocuments))
            {
                return AddSubordinate(transportDocument, TransportDocuments, WrappedEntity.TransportDocuments) as TViewObject;
            }

            ICtcAdditionalInformation additionalInformation = subordinate as ICtcAdditionalInformation;

            if (additionalInformation != null)
            {
                return AddSubordinate(additionalInformation, AdditionalInformation, WrappedEntity.AdditionalInformation) as TViewObject;
            }

            ICtcDocument additionalReference = subordinate as ICtcDocument;
            
            if (additionalReference != null && collectionName == nameof(AdditionalReferences))
            {
                return AddSubordinate(additionalReference, AdditionalReferences, WrappedEntity.AdditionalReferences) as TViewObject;
            }

            ICtcSupplyChainActor AdditionalSupplyChainActor = subordinate as ICtcSupplyChainActor;

            if (AdditionalSupplyChainActor != null)
            {
                return AddSubordinate(AdditionalSupplyChainActor, AdditionalSupplyChainActors, WrappedEntity.AdditionalSupplyChainActors) as TViewObject;
            }

            throw new ArgumentException(string.Format("Unexpected type of [{0}] being added to CTC declaration house view object",
                                                      subordinate.GetType()));
        }

        private TSubordinateViewObject AddSubordinate<TSubordinateViewObject, TDomain>(TDomain sequoiaEntity,
                                                                                     BindingList<TSubordinateViewObject>
                                                                                         listToAddTo,
                                                                                     IList<TDomain> domainList)
            where TSubordinateViewObject : class, IEntityListViewObject<TDomain>, new()
            where TDomain : ISequoiaEntity
        {
            var viewObject = new TSubordinateViewObject();
            viewObject.WrapEntity(sequoiaEntity);
            // A new row takes an Order one past the highest existing Order. For an int Order,
            // existing orders 1, 2 and 4 give 5, and an empty list gives DefaultIfEmpty's 0 plus
            // 1, so 1.
            viewObject.Order = listToAddTo.Select(x => x.Order).DefaultIfEmpty().Max() + 1;
            // The entity is added before the wrapper, so a ListChanged handler on the binding list
            // already finds the entity in the domain list.
            domainList.Add(sequoiaEntity);
            listToAddTo.Add(viewObject);
            return viewObject;
        }

        #region Domain list modifications
        internal void RemoveSubordinate<TViewObject,TDomain>(TViewObject viewObjectToRemove, string collectionName = null) where TViewObject : class, IEntityListViewObject<TDomain> where TDomain : ISequoiaEntity
        {

            // The collection is chosen by the exact runtime type of the view object, so a subclass
            // of a listed wrapper type matches none of the branches. A CtcDocumentViewObject also
            // needs collectionName set to nameof(TransportDocuments) or
            // nameof(AdditionalReferences), and anything unmatched throws an ArgumentException.
            if (viewObjectToRemove.GetType() == typeof(CtcTransportMeansViewObject))
            {
                RemoveSubordinate(viewObjectToRemove as CtcTransportMeansViewObject,
                                  DepartureTransportationMeans, WrappedEntity.DepartureTransportationMeans);

                return;
            }

            if (viewObjectToRemove.GetType() == typeof(CtcPreviousDocumentViewObject))
            {
                RemoveSubordinate(viewObjectToRemove as CtcPreviousDocumentViewObject,
                                  PreviousDocuments, WrappedEntity.PreviousDocuments);
                return;
            }

            if (viewObjectToRemove.GetType() == typeof(CtcSupportingDocumentViewObject))
            {
                RemoveSubordinate(viewObjectToRemove as CtcSupportingDocumentViewObject,
                                  SupportingDocuments, WrappedEntity.SupportingDocuments);
                return;
            }

            if (viewObjectToRemove.GetType() == typeof(CtcDocumentViewObject) && collectionName == nameof(TransportDocuments))
            {
                RemoveSubordinate(viewObjectToRemove as CtcDocumentViewObject,
                                  TransportDocuments, WrappedEntity.TransportDocuments);
                return;
            }
            
            if (viewObjectToRemove.GetType() == typeof(CtcAdditionalInformationViewObject))
            {
                RemoveSubordinate(viewObjectToRemove as CtcAdditionalInformationViewObject,
                                  AdditionalInformation,
                                  WrappedEntity.AdditionalInformation);

                return;
            }

            if (viewObjectToRemove.GetType() == typeof(CtcDocumentViewObject) && collectionName == nameof(AdditionalReferences))
            {
                RemoveSubordinate(viewObjectToRemove as CtcDocumentViewObject,
                                  AdditionalReferences,
                                  WrappedEntity.AdditionalReferences);
                return;
            }

            if (viewObjectToRemove.GetType() == typeof(CtcSupplyChainActorViewObject))
            {
                RemoveSubordinate(viewObjectToRemove as CtcSupplyChainActorViewObject,
                                  AdditionalSupplyChainActors,
                                  WrappedEntity.AdditionalSupplyChainActors);
                return;
            }

            throw new ArgumentException(string.Format("Unexpected type of [{0}] being added to CTC declaration item view object",
                                                       viewObjectToRemove.GetType()));
        }
        
        private void RemoveSubordinate<TSubordinateViewObject, TDomain>(TSubordinateViewObject viewObject, BindingList<TSubordinateViewObject> bindingListToRemoveFrom, IList<TDomain> domainListToRemoveFrom) where TSubordinateViewObject : class, IEntityListViewObject<TDomain> where TDomain : ISequoiaEntity
        {
            // The entity is removed before the wrapper, so handlers of the binding list's
            // ListChanged see the entity list already updated. BindingList.Remove returns false
            // without throwing when the object is not in the list.
            domainListToRemoveFrom.Remove(viewObject.WrappedEntity);
            bindingListToRemoveFrom.Remove(viewObject);
        }
        #endregion Domain list modifications

    }
}
