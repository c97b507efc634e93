// Written for the build: the view object of an ICS house consignment, which IcsDeclarationViewObject keeps in Houses and
// HouseConsignmentsBindingSource; the item view binds its fields and the expandable lists manage its child lists by name.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using CYRETIX.Sequoia.Client.Ics.DeclarationEditor.IcsControls.IcsPartyControl;
using CYRETIX.Sequoia.Client.Infrastructure.Lists;
using CYRETIX.Sequoia.Common.AopPatterns.Common;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Ics;

namespace CYRETIX.Sequoia.Client.Ics.DeclarationEditor.ViewObjects
{
    /// <summary>
    /// Wraps an IIcsHouseConsignment. Its scalar properties read and write straight through to the
    /// entity and raise PropertyChanged, and each BindingList holds one view object for each row of
    /// the matching domain list. Any list change, child change or property set marks IsDirty.
    /// </summary>
    public class IcsHouseConsignmentViewObject : INotifyPropertyChanged, IHasDirtyData
    {
        /// <summary>
        /// The delegate passes the newly created item view object; the event is raised only by
        /// AddNewItem.
        /// </summary>
        public delegate void IcsHouseConsignmentItemAddedEventArgs(IcsHouseConsignmentItemViewObject houseConsignmentItemViewObject);

        public event IcsHouseConsignmentItemAddedEventArgs ItemAdded;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The steps run in a set order. Items are filled before ItemsBindingSource is created, so
        /// the source starts with them. Handlers are attached last, so filling the lists here
        /// neither raises PropertyChanged nor sets IsDirty, and a fresh object starts clean.
        /// GoodsShipment must be non-null because it is dereferenced directly. A null Items list
        /// just yields no item rows, and null subordinate lists are skipped by
        /// SetupSubordinateList.
        /// </summary>
        public IcsHouseConsignmentViewObject(IIcsHouseConsignment wrappedEntity)
        {
            WrappedEntity = wrappedEntity;
            Buyer = new IcsPartyViewObject(WrappedEntity.GoodsShipment.Buyer, IcsPartyType.Buyer);
            Seller = new IcsPartyViewObject(WrappedEntity.GoodsShipment.Seller, IcsPartyType.Seller);

            foreach (var item in WrappedEntity.Items ?? Enumerable.Empty<IIcsHouseConsignmentItem>())
            {
                Items.Add(new IcsHouseConsignmentItemViewObject(item));
            }

            ItemsBindingSource = new BindingSource { DataSource = Items };

            SetupSubordinateList(SupportingDocuments, WrappedEntity.SupportingDocuments);
            SetupSubordinateList(AdditionalInformation, WrappedEntity.AdditionalInformation);
            SetupSubordinateList(AdditionalSupplyChainActors, WrappedEntity.AdditionalSupplyChainActors);
            SetupSubordinateList(RoutingCountries, WrappedEntity.GoodsShipment.RoutingCountries);
            SetupSubordinateList(PassiveBorderTransportMeans, WrappedEntity.GoodsShipment.PassiveBorderTransportMeans);
            SetupSubordinateList(TransportEquipment, WrappedEntity.GoodsShipment.TransportEquipment);

            BindPropertyChangedEvents();
        }

        public IIcsHouseConsignment WrappedEntity { get; private set; }

        /// <summary>
        /// Set to true by every setter, list change and child change; nothing in this class resets
        /// it.
        /// </summary>
        public bool IsDirty { get; set; }

        public IcsPartyViewObject Buyer { get; }

        public IcsPartyViewObject Seller { get; }

        /// <summary>
        /// Created by its initializer before the constructor body runs, so the constructor can add
        /// to it.
        /// </summary>
        public BindingList<IcsHouseConsignmentItemViewObject> Items { get; } = new BindingList<IcsHouseConsignmentItemViewObject>();

        public BindingSource ItemsBindingSource { get; }

        public BindingList<IcsDeclarationHouseSupportingDocumentViewObject> SupportingDocuments { get; } = new BindingList<IcsDeclarationHouseSupportingDocumentViewObject>();

        public BindingList<IcsDeclarationHouseAdditionalInformationViewObject> AdditionalInformation { get; } = new BindingList<IcsDeclarationHouseAdditionalInformationViewObject>();

        public BindingList<IcsDeclarationHouseAdditionalSupplyChainActorsViewObject> AdditionalSupplyChainActors { get; } = new BindingList<IcsDeclarationHouseAdditionalSupplyChainActorsViewObject>();

        public BindingList<IcsDeclarationHouseRoutingCountriesViewObject> RoutingCountries { get; } = new BindingList<IcsDeclarationHouseRoutingCountriesViewObject>();

        public BindingList<IcsDeclarationHousePassiveBorderTransportMeansViewObject> PassiveBorderTransportMeans { get; } = new BindingList<IcsDeclarationHousePassiveBorderTransportMeansViewObject>();

        public BindingList<IcsDeclarationHouseTransportEquipmentViewObject> TransportEquipment { get; } = new BindingList<IcsDeclarationHouseTransportEquipmentViewObject>();

        /// <summary>
        /// Each setter writes to the wrapped entity, then raises PropertyChanged with its own name,
        /// even when the value is unchanged. The PlaceOf… properties dereference PlaceOfAcceptance
        /// and PlaceOfDelivery, so those must be non-null.
        /// </summary>
        public int? HouseNumber { get => WrappedEntity.HouseNumber; set { WrappedEntity.HouseNumber = value; OnPropertyChanged(nameof(HouseNumber)); } }
        public decimal? GrossMass { get => WrappedEntity.TotalGrossMass; set { WrappedEntity.TotalGrossMass = value; OnPropertyChanged(nameof(GrossMass)); } }
        public string UniqueConsignmentReference { get => WrappedEntity.GoodsShipment.UniqueConsignmentReference; set { WrappedEntity.GoodsShipment.UniqueConsignmentReference = value; OnPropertyChanged(nameof(UniqueConsignmentReference)); } }
        public string TransportDocumentType { get => WrappedEntity.GoodsShipment.TransportDocumentType; set { WrappedEntity.GoodsShipment.TransportDocumentType = value; OnPropertyChanged(nameof(TransportDocumentType)); } }
        public string TransportDocumentReferenceNumber { get => WrappedEntity.GoodsShipment.TransportDocumentReferenceNumber; set { WrappedEntity.GoodsShipment.TransportDocumentReferenceNumber = value; OnPropertyChanged(nameof(TransportDocumentReferenceNumber)); } }
        public string TransportChargesMethodOfPayment { get => WrappedEntity.TransportChargesMethodOfPayment; set { WrappedEntity.TransportChargesMethodOfPayment = value; OnPropertyChanged(nameof(TransportChargesMethodOfPayment)); } }
        public string PlaceOfAcceptanceLocation { get => WrappedEntity.PlaceOfAcceptance.Location; set { WrappedEntity.PlaceOfAcceptance.Location = value; OnPropertyChanged(nameof(PlaceOfAcceptanceLocation)); } }
        public string PlaceOfAcceptanceUnLocode { get => WrappedEntity.PlaceOfAcceptance.UnLocode; set { WrappedEntity.PlaceOfAcceptance.UnLocode = value; OnPropertyChanged(nameof(PlaceOfAcceptanceUnLocode)); } }
        public string PlaceOfAcceptanceCountry { get => WrappedEntity.PlaceOfAcceptance.Country; set { WrappedEntity.PlaceOfAcceptance.Country = value; OnPropertyChanged(nameof(PlaceOfAcceptanceCountry)); } }
        public string PlaceOfDeliveryLocation { get => WrappedEntity.PlaceOfDelivery.Location; set { WrappedEntity.PlaceOfDelivery.Location = value; OnPropertyChanged(nameof(PlaceOfDeliveryLocation)); } }
        public string PlaceOfDeliveryUnLocode { get => WrappedEntity.PlaceOfDelivery.UnLocode; set { WrappedEntity.PlaceOfDelivery.UnLocode = value; OnPropertyChanged(nameof(PlaceOfDeliveryUnLocode)); } }
        public string PlaceOfDeliveryCountry { get => WrappedEntity.PlaceOfDelivery.Country; set { WrappedEntity.PlaceOfDelivery.Country = value; OnPropertyChanged(nameof(PlaceOfDeliveryCountry)); } }

        /// <summary>
        /// Adds the entity to the domain list and the wrapper to Items, so both stay in step.
        /// WrappedEntity.Items must be non-null here, unlike in the constructor. The handler is
        /// attached before ItemAdded fires, so subscribers receive an item whose changes already
        /// mark this object dirty.
        /// </summary>
        public IcsHouseConsignmentItemViewObject AddNewItem(IIcsHouseConsignmentItem newItem)
        {
            var itemViewObject = new IcsHouseConsignmentItemViewObject(newItem);
            WrappedEntity.Items.Add(newItem);
            Items.Add(itemViewObject);
            itemViewObject.PropertyChanged += OnChildPropertyChanged;
            ItemAdded?.Invoke(itemViewObject);
            OnPropertyChanged(nameof(Items));
            return itemViewObject;
        }

        /// <summary>
        /// Detaching first means later edits to the removed item no longer mark this consignment
        /// dirty.
        /// </summary>
        public void RemoveItem(IcsHouseConsignmentItemViewObject itemToRemove)
        {
            itemToRemove.PropertyChanged -= OnChildPropertyChanged;
            Items.Remove(itemToRemove);
            WrappedEntity.Items.Remove(itemToRemove.WrappedEntity);
            OnPropertyChanged(nameof(Items));
        }

        /// <summary>
        /// Drops rows whose IsEmpty is true from both the view list and the domain list. For
        /// example, with three supporting documents of which one is empty, both lists end with two.
        /// Each item then does the same for its own lists. Every removal from a subscribed list
        /// raises ListChanged and so sets IsDirty.
        /// </summary>
        public void RemoveBlankRows()
        {
            RemoveBlankRows(SupportingDocuments, WrappedEntity.SupportingDocuments);
            RemoveBlankRows(AdditionalInformation, WrappedEntity.AdditionalInformation);
            RemoveBlankRows(AdditionalSupplyChainActors, WrappedEntity.AdditionalSupplyChainActors);
            RemoveBlankRows(RoutingCountries, WrappedEntity.GoodsShipment.RoutingCountries);
            RemoveBlankRows(PassiveBorderTransportMeans, WrappedEntity.GoodsShipment.PassiveBorderTransportMeans);
            RemoveBlankRows(TransportEquipment, WrappedEntity.GoodsShipment.TransportEquipment);
            foreach (var item in Items)
            {
                item.RemoveBlankRows();
            }
        }

        /// <summary>
        /// Each domain row gets a new TViewObject whose WrapEntity call attaches it to that row,
        /// keeping the two lists in the same order. A null backing list leaves the view list empty.
        /// </summary>
        private static void SetupSubordinateList<TViewObject, TDomainObject>(IList<TViewObject> listToPopulate, IList<TDomainObject> domainBackingList)
            where TViewObject : class, IEntityListViewObject<TDomainObject>, new()
            where TDomainObject : ISequoiaEntity
        {
            if (domainBackingList == null)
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

        private static void RemoveBlankRows<TViewObject, TDomainObject>(IList<TViewObject> listToFinalise, IList<TDomainObject> domainBackingList)
            where TViewObject : class, IEntityListViewObject<TDomainObject>
            where TDomainObject : ISequoiaEntity
        {
            // ToArray takes a snapshot, because removing from the list while the Where query is
            // still enumerating it would throw InvalidOperationException.
            foreach (var viewObject in listToFinalise.Where(x => x.IsEmpty).ToArray())
            {
                listToFinalise.Remove(viewObject);
                // A null domain list is skipped, so only the view row is removed.
                domainBackingList?.Remove(viewObject.WrappedEntity);
            }
        }

        /// <summary>
        /// The six subordinate lists report through ListChanged. Buyer, Seller and the items
        /// present at construction report through PropertyChanged. Items itself is not subscribed,
        /// so additions and removals there raise PropertyChanged only through AddNewItem and
        /// RemoveItem.
        /// </summary>
        private void BindPropertyChangedEvents()
        {
            SupportingDocuments.ListChanged += OnListChanged;
            AdditionalInformation.ListChanged += OnListChanged;
            AdditionalSupplyChainActors.ListChanged += OnListChanged;
            RoutingCountries.ListChanged += OnListChanged;
            PassiveBorderTransportMeans.ListChanged += OnListChanged;
            TransportEquipment.ListChanged += OnListChanged;
            Buyer.PropertyChanged += OnChildPropertyChanged;
            Seller.PropertyChanged += OnChildPropertyChanged;
            foreach (var item in Items)
            {
                item.PropertyChanged += OnChildPropertyChanged;
            }
        }

        /// <summary>
        /// Every subordinate list change is raised under the fixed name "BindingList", so listeners
        /// cannot tell which of the six lists changed; it also sets IsDirty through
        /// OnPropertyChanged.
        /// </summary>
        private void OnListChanged(object sender, ListChangedEventArgs e)
        {
            OnPropertyChanged("BindingList");
        }

        /// <summary>
        /// Re-raises a child's change under the child's own property name, as if it came from this
        /// object. For example, a property P changed on Buyer arrives at listeners as P from the
        /// consignment.
        /// </summary>
        private void OnChildPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            IsDirty = true;
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(e.PropertyName));
        }

        protected virtual void OnPropertyChanged(string propertyName)
        {
            // IsDirty is set before the event is raised, so handlers already see it as true.
            IsDirty = true;
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
