/*
 * Wraps a single CTC house consignment item entity in a bindable view object. Scalar properties
 * read and write the wrapped entity directly and raise PropertyChanged, and the eight child
 * collections are mirrored as BindingLists of wrapper view objects. The constructor fills those
 * lists from the entity's own lists, sorted by SequenceNumber, and then subscribes to their change
 * events. The Add, Remove, RemoveBlankRows and ReorderSubordinates helpers change each BindingList
 * together with its matching domain list, so the two stay in step. List changes and Consignee
 * changes are passed on to this object's PropertyChanged subscribers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Linq.Dynamic.Core;

using CYRETIX.Common.Domain;

using CYRETIX.Sequoia.Client.Ctc.TransitMovementEditor.ViewObjects;
using CYRETIX.Sequoia.Client.Infrastructure.Lists;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration;

namespace CYRETIX.Sequoia.Client.Ctc.DeclarationEditor.ViewObjects
{
    /// <summary>
    /// Implements INotifyPropertyChanged so bindings on the item, its child lists and its Consignee
    /// can all listen to the single PropertyChanged event declared further down.
    /// </summary>
    public class CtcHouseConsignmentItemViewObject : INotifyPropertyChanged
    {
        /// <summary>
        /// Keeps its own copy of the last value set and also passes that value through
        /// TransportChargesMethodOfPayment, so the entity is updated and that property's change
        /// event fires. The getter returns the stored copy, so it can differ from the entity once
        /// TransportChargesMethodOfPayment is set directly.
        /// </summary>
        public string SelectedTransportChargesMethodsOfPayment
        {
            set
            {
                m_SelectedTransportChargesMethodOfPayment = value;
                TransportChargesMethodOfPayment = value;
            }
            get
            {
                return m_SelectedTransportChargesMethodOfPayment;
            }
        }

        /// <summary>
        /// Works the same way as SelectedTransportChargesMethodsOfPayment. The setter writes
        /// through DeclarationType to the entity's Type, while the getter returns only the value
        /// last given to this property.
        /// </summary>
        public string SelectedDeclarationType
        {
            set
            {
                m_SelectedDeclarationType = value;
                DeclarationType = value;
            }
            get
            {
                return m_SelectedDeclarationType;
            }
        }

        /// <summary>
        /// Every scalar property below reads and writes this entity. The child lists and Consignee
        /// are built from the entity passed to the constructor, so assigning a new value here later
        /// only changes what the scalar properties return.
        /// </summary>
        public ICtcHouseConsignmentItem WrappedEntity { get; set; }

        /// <summary>
        /// Backing fields for the two Selected properties. They start as null, whatever the entity
        /// holds.
        /// </summary>
        private string m_SelectedTransportChargesMethodOfPayment;
        private string m_SelectedDeclarationType;

        #region Properties

        /// <summary>
        /// The setters from here to GrossMass, and DispatchCountry and DestinationCountry, raise
        /// PropertyChanged on every assignment, even when the value is the same as before.
        /// </summary>
        public int? ItemNumber
        {
            get { return WrappedEntity.DeclarationGoodsItemNumber; }

            set
            {
                WrappedEntity.DeclarationGoodsItemNumber = value;
                OnPropertyChanged("ItemNumber");
            }
        }

        public string DeclarationType
        {
            get { return WrappedEntity.Type; }

            set
            {
                WrappedEntity.Type = value;
                OnPropertyChanged("DeclarationType");
            }
        }

        public string CommodityCode
        {
            get { return WrappedEntity.CommodityCode; }

            set
            {
                WrappedEntity.CommodityCode = value;
                OnPropertyChanged("CommodityCode");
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

        public decimal? SupplementaryUnits
        {
            get { return WrappedEntity.SupplementaryUnits; }
            set
            {
                WrappedEntity.SupplementaryUnits = value;
                OnPropertyChanged("SupplementaryUnits");
            }
        }

        public string GoodsDescription
        {
            get { return WrappedEntity.GoodsDescription; }

            set
            {
                WrappedEntity.GoodsDescription = value;
                OnPropertyChanged("GoodsDescription");
            }
        }

        public string CusCode
        {
            get { return WrappedEntity.CusCode; }

            set
            {
                WrappedEntity.CusCode = value;
                OnPropertyChanged("CusCode");
            }
        }

        public decimal? NetMass
        {
            get { return WrappedEntity.NetMass; }
            set
            {
                WrappedEntity.NetMass = value;
                OnPropertyChanged("NetMass");
            }
        }

        public decimal? GrossMass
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

        public string DispatchCountry
        {
            get { return WrappedEntity.DispatchCountry; }
            set
            {
                WrappedEntity.DispatchCountry = value;
                OnPropertyChanged("DispatchCountry");
            }
        }

        public string DestinationCountry
        {
            get { return WrappedEntity.DestinationCountry; }
            set
            {
                WrappedEntity.DestinationCountry = value;
                OnPropertyChanged("DestinationCountry");
            }
        }

        /// <summary>
        /// This and the four Potential properties below raise PropertyChanged only when the value
        /// really changes. decimal? equality treats null == null as equal and compares by value, so
        /// 1.0 and 1.00 count as equal and raise nothing.
        /// </summary>
        public decimal? ValueInGbp
        {
            get { return WrappedEntity.ValueInGbp; }
            set
            {
                if (WrappedEntity.ValueInGbp != value)
                {
                    WrappedEntity.ValueInGbp = value;
                    OnPropertyChanged("ValueInGbp");
                }
            }
        }

        public decimal? PotentialDuty
        {
            get { return WrappedEntity.PotentialDuty; }
            set
            {
                if (WrappedEntity.PotentialDuty != value)
                {
                    WrappedEntity.PotentialDuty = value;
                    OnPropertyChanged("PotentialDuty");
                }
            }
        }

        public decimal? PotentialVat
        {
            get { return WrappedEntity.PotentialVat; }
            set
            {
                if (WrappedEntity.PotentialVat != value)
                {
                    WrappedEntity.PotentialVat = value;
                    OnPropertyChanged("PotentialVat");
                }
            }
        }

        public decimal? PotentialOther
        {
            get { return WrappedEntity.PotentialOther; }
            set
            {
                if (WrappedEntity.PotentialOther != value)
                {
                    WrappedEntity.PotentialOther = value;
                    OnPropertyChanged("PotentialOther");
                }
            }
        }

        public decimal? PotentialGuaranteeAmount
        {
            get { return WrappedEntity.PotentialGuaranteeAmount; }
            set
            {
                if (WrappedEntity.PotentialGuaranteeAmount != value)
                {
                    WrappedEntity.PotentialGuaranteeAmount = value;
                    OnPropertyChanged("PotentialGuaranteeAmount");
                }
            }
        }

        /// <summary>
        /// Built once in the constructor from the entity's Consignee. Its PropertyChanged events
        /// are passed on through OnChildPropertyChanged.
        /// </summary>
        public CtcPartyViewObject Consignee { get; private set; }

        /// <summary>
        /// Each BindingList below is created empty and read-only as a reference, so the event
        /// handlers attached in BindPropertyChangedEvents stay valid for the life of this object.
        /// </summary>
        public BindingList<CtcPackagesViewObject> Packages { get; } = new BindingList<CtcPackagesViewObject>();

        public BindingList<CtcHouseItemPreviousDocumentViewObject> PreviousDocuments { get; } =
            new BindingList<CtcHouseItemPreviousDocumentViewObject>();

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

        public BindingList<CtcDangerousGoodsViewObject> DangerousGoods { get; } =
            new BindingList<CtcDangerousGoodsViewObject>();

        /// <summary>
        /// A plain auto-property. It is not stored on the wrapped entity and raises no change
        /// event.
        /// </summary>
        public decimal? CalculatedVatRatePercentage { get; set; }

        #endregion

        #region Constructor

        /// <summary>
        /// item must not be null, because item.Consignee is read at once. The lists must be filled
        /// before BindPropertyChangedEvents runs, so the initial Adds raise no ListChanged events
        /// to this object's listeners.
        /// </summary>
        public CtcHouseConsignmentItemViewObject(ICtcHouseConsignmentItem item)
        {
            WrappedEntity = item;

            Consignee = new CtcPartyViewObject(item.Consignee);

            // Each call pairs a view list with the entity's list of the same kind. The generic
            // types are inferred from the two arguments.
            SetupSubordinateList(Packages, WrappedEntity.PackagesAndMarks);
            SetupSubordinateList(PreviousDocuments, WrappedEntity.PreviousDocuments);
            SetupSubordinateList(SupportingDocuments, WrappedEntity.SupportingDocuments);
            SetupSubordinateList(TransportDocuments, WrappedEntity.TransportDocuments);
            SetupSubordinateList(AdditionalInformation, WrappedEntity.AdditionalInformation);
            SetupSubordinateList(AdditionalReferences, WrappedEntity.AdditionalReferences);
            SetupSubordinateList(AdditionalSupplyChainActors, WrappedEntity.AdditionalSupplyChainActors);
            SetupSubordinateList(DangerousGoods, WrappedEntity.DangerousGoods);

            // Called last, once Consignee exists and every list is filled.
            BindPropertyChangedEvents();
        }

        /// <summary>
        /// Fills listToPopulate with one new wrapper per domain entity. The wrapper is made with
        /// the parameterless constructor that the new() constraint requires and then given its
        /// entity through WrapEntity.
        /// </summary>
        private void SetupSubordinateList<TViewObject, TDomainObject>(
            IList<TViewObject> listToPopulate,
            IList<TDomainObject> domainBackingList)
            where TViewObject : class, IEntityListViewObject<TDomainObject>, new()
            where TDomainObject : ISequoiaEntity
        {
            // A null or empty domain list leaves the view list empty and skips the dynamic query.
            if (domainBackingList == null
                || domainBackingList.Any() == false)
            {
                return;
            }

            // Uses System.Linq.Dynamic.Core, so "SequenceNumber" is looked up by name at run time
            // against TDomainObject's members rather than checked at compile time. Items are added
            // in ascending SequenceNumber order, whatever order the domain list holds them in.
            foreach (TDomainObject entity in domainBackingList.AsQueryable().OrderBy("SequenceNumber"))
            {
                TViewObject newObject = new TViewObject();
                newObject.WrapEntity(entity);
                listToPopulate.Add(newObject);
            }
        }

        #endregion

        #region Property Changed wireup

        /// <summary>
        /// Unbinding first means a second call does not attach each handler twice, because removing
        /// a delegate that is not attached does nothing in C#.
        /// </summary>
        private void BindPropertyChangedEvents()
        {
            UnBindPropertyChangedEvents();

            //bind all notify property changed events in subordinates

            Packages.ListChanged += OnListChanged;
            PreviousDocuments.ListChanged += OnListChanged;
            SupportingDocuments.ListChanged += OnListChanged;
            TransportDocuments.ListChanged += OnListChanged;
            AdditionalInformation.ListChanged += OnListChanged;
            AdditionalReferences.ListChanged += OnListChanged;
            AdditionalSupplyChainActors.ListChanged += OnListChanged;
            DangerousGoods.ListChanged += OnListChanged;

            Consignee.PropertyChanged += OnChildPropertyChanged;
        }

        /// <summary>
        /// Detaches the same handlers that BindPropertyChangedEvents attaches, from Consignee and
        /// all eight lists.
        /// </summary>
        private void UnBindPropertyChangedEvents()
        {
            Consignee.PropertyChanged -= OnChildPropertyChanged;

            //unbind all notify property changed events in subordinates

            Packages.ListChanged -= OnListChanged;
            PreviousDocuments.ListChanged -= OnListChanged;
            SupportingDocuments.ListChanged -= OnListChanged;
            TransportDocuments.ListChanged -= OnListChanged;
            AdditionalInformation.ListChanged -= OnListChanged;
            AdditionalReferences.ListChanged -= OnListChanged;
            AdditionalSupplyChainActors.ListChanged -= OnListChanged;
            DangerousGoods.ListChanged -= OnListChanged;

            Consignee.PropertyChanged -= OnChildPropertyChanged;
        }

        /// <summary>
        /// Runs for every ListChanged event on any of the eight lists, including adds, removes,
        /// resets and the ItemChanged events a BindingList raises when an item implementing
        /// INotifyPropertyChanged changes. Each one is raised as the single property name
        /// "BindingList".
        /// </summary>
        private void OnListChanged(object sender, ListChangedEventArgs e)
        {
            OnPropertyChanged("BindingList");

            // Only Packages also raises a notification under its own property name. The other
            // lists are announced only through "BindingList".
            if (sender == Packages)
            {
                OnPropertyChanged("Packages");
            }
        }

        /// <summary>
        /// Passes the child's sender on instead of this, so a listener gets the Consignee object
        /// and the child's property name, not this item.
        /// </summary>
        private void OnChildPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            PropertyChanged?.Invoke(sender, new PropertyChangedEventArgs(e.PropertyName));
        }

        #endregion

        #region Notify property changed

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Uses a null-conditional invoke, so raising the event with no subscribers does nothing.
        /// Subclasses can override it to hook every notification raised by this class.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion

        /// <summary>
        /// Clears blank rows from all eight lists, each paired with its domain list, in the same
        /// pairing the constructor uses.
        /// </summary>
        public void RemoveBlankRows()
        {
            RemoveBlankRows(Packages, WrappedEntity.PackagesAndMarks);
            RemoveBlankRows(PreviousDocuments, WrappedEntity.PreviousDocuments);
            RemoveBlankRows(SupportingDocuments, WrappedEntity.SupportingDocuments);
            RemoveBlankRows(TransportDocuments, WrappedEntity.TransportDocuments);
            RemoveBlankRows(AdditionalInformation, WrappedEntity.AdditionalInformation);
            RemoveBlankRows(AdditionalReferences, WrappedEntity.AdditionalReferences);
            RemoveBlankRows(AdditionalSupplyChainActors, WrappedEntity.AdditionalSupplyChainActors);
            RemoveBlankRows(DangerousGoods, WrappedEntity.DangerousGoods);
        }

        /// <summary>
        /// Removes every wrapper whose IsEmpty is true from the view list and removes its entity
        /// from the domain list.
        /// </summary>
        private void RemoveBlankRows<TViewObject, TDomainObject>(
            IList<TViewObject> listToFinalise,
            IList<TDomainObject> domainBackingList)
            where TViewObject : class, IEntityListViewObject<TDomainObject>, new()
            where TDomainObject : ISequoiaEntity
        {
            // The matches are copied into an array before anything is removed, because removing
            // items from listToFinalise while enumerating it would break the enumeration.
            TViewObject[] itemsToRemove = listToFinalise.Where(x => x.IsEmpty).ToArray();
            if (itemsToRemove.Any() == false)
            {
                return;
            }

            // Here the view list is changed before the domain list. Each view removal raises
            // ListChanged, and with it PropertyChanged("BindingList"), while the entity is still
            // in the domain list.
            foreach (TViewObject itemToRemove in itemsToRemove)
            {
                listToFinalise.Remove(itemToRemove);
                domainBackingList.Remove(itemToRemove.WrappedEntity);
            }
        }

        /// <summary>
        /// Chooses the target collection from the runtime type of subordinate, checking in order,
        /// and the first match wins. The result is cast with as, so if TViewObject is not the
        /// wrapper type actually created, the entity is still added but null is returned.
        /// </summary>
        internal TViewObject AddSubordinate<TViewObject, TDomain>(TDomain subordinate, string collectionName = null)
            where TViewObject : class, IEntityListViewObject<TDomain>, new()
            where TDomain : ISequoiaEntity
        {
            // Packaging is matched first and forwarded with explicit type arguments. Later
            // branches let the compiler infer them from the cast argument and the lists.
            if (subordinate is ICtcPackaging)
            {
                return AddSubordinate<CtcPackagesViewObject, ICtcPackaging>(
                    (ICtcPackaging)subordinate,
                    Packages,
                    WrappedEntity.PackagesAndMarks) as TViewObject;
            }

            if (subordinate is ICtcHouseItemPreviousDocument)
            {
                return AddSubordinate(
                    (ICtcHouseItemPreviousDocument)subordinate,
                    PreviousDocuments,
                    WrappedEntity.PreviousDocuments) as TViewObject;
            }

            if (subordinate is ICtcSupportingDocument)
            {
                return AddSubordinate(
                    (ICtcSupportingDocument)subordinate,
                    SupportingDocuments,
                    WrappedEntity.SupportingDocuments) as TViewObject;
            }

            // ICtcDocument can go to two lists, so collectionName picks between them. For example,
            // passing nameof(WrappedEntity.TransportDocuments) gives "TransportDocuments" and
            // selects this branch. A null or any other name for a document that matches no other
            // branch ends at the exception.
            if (subordinate is ICtcDocument && collectionName == nameof(WrappedEntity.TransportDocuments))
            {
                return AddSubordinate(
                    (ICtcDocument)subordinate,
                    TransportDocuments,
                    WrappedEntity.TransportDocuments) as TViewObject;
            }

            if (subordinate is ICtcAdditionalInformation)
            {
                return AddSubordinate(
                    (ICtcAdditionalInformation)subordinate,
                    AdditionalInformation,
                    WrappedEntity.AdditionalInformation) as TViewObject;
            }

            // The second ICtcDocument target. It needs collectionName to equal
            // "AdditionalReferences".
            if (subordinate is ICtcDocument && collectionName == nameof(WrappedEntity.AdditionalReferences))
            {
                return AddSubordinate(
                    (ICtcDocument)subordinate,
                    AdditionalReferences,
                    WrappedEntity.AdditionalReferences) as TViewObject;
            }

            if (subordinate is ICtcSupplyChainActor)
            {
                return AddSubordinate(
                    (ICtcSupplyChainActor)subordinate,
                    AdditionalSupplyChainActors,
                    WrappedEntity.AdditionalSupplyChainActors) as TViewObject;
            }

            if (subordinate is ICtcDangerousGoods)
            {
                return AddSubordinate((ICtcDangerousGoods)subordinate, DangerousGoods, WrappedEntity.DangerousGoods)
                    as TViewObject;
            }

            // Reached for any type not matched above, and for ICtcDocument without a matching
            // collectionName. Nothing has been added when it throws.
            throw new ArgumentException(
                $"Unexpected type of [{subordinate.GetType()}] being added to CTC declaration item view object");
        }

        /// <summary>
        /// Wraps the entity, gives it the next Order number, and appends it to both the domain list
        /// and the view list.
        /// </summary>
        private TSubordinateViewObject AddSubordinate<TSubordinateViewObject, TDomain>(
            TDomain sequoiaEntity,
            BindingList<TSubordinateViewObject> listToAddTo,
            IList<TDomain> domainList)
            where TSubordinateViewObject : class, IEntityListViewObject<TDomain>, new()
            where TDomain : ISequoiaEntity
        {
            TSubordinateViewObject viewObject = new TSubordinateViewObject();
            viewObject.WrapEntity(sequoiaEntity);

            // Order is one more than the highest existing Order, or 1 for an empty list because
            // DefaultIfEmpty gives 0. For example, existing orders 1, 2 and 5 give 6, so gaps are
            // kept and not refilled.
            viewObject.Order = listToAddTo.Select(x => x.Order).DefaultIfEmpty(0).Max() + 1;

            // The domain list is updated first. The BindingList Add then raises ListChanged, and
            // the handlers it triggers already see the entity in the wrapped item's list.
            domainList.Add(sequoiaEntity);
            listToAddTo.Add(viewObject);

            return viewObject;
        }

        /// <summary>
        /// Matches on the exact runtime type using GetType() ==, so a subclass of one of these
        /// wrappers matches no branch and throws. CtcDocumentViewObject also needs collectionName,
        /// exactly as in AddSubordinate.
        /// </summary>
        internal void RemoveSubordinate<TViewObject, TDomain>(TViewObject viewObjectToRemove, string collectionName = null)
            where TViewObject : class, IEntityListViewObject<TDomain>
            where TDomain : ISequoiaEntity
        {
            // Each branch casts with as to the matched concrete type and removes the wrapper from
            // the view list and its entity from the domain list.
            if (viewObjectToRemove.GetType() == typeof(CtcPackagesViewObject))
            {
                RemoveSubordinate(
                    viewObjectToRemove as CtcPackagesViewObject,
                    Packages,
                    WrappedEntity.PackagesAndMarks);
            }
            else if (viewObjectToRemove.GetType() == typeof(CtcHouseItemPreviousDocumentViewObject))
            {
                RemoveSubordinate(
                    viewObjectToRemove as CtcHouseItemPreviousDocumentViewObject,
                    PreviousDocuments,
                    WrappedEntity.PreviousDocuments);
            }
            else if (viewObjectToRemove.GetType() == typeof(CtcSupportingDocumentViewObject))
            {
                RemoveSubordinate(
                    viewObjectToRemove as CtcSupportingDocumentViewObject,
                    SupportingDocuments,
                    WrappedEntity.SupportingDocuments);
            }
            else if (viewObjectToRemove.GetType() == typeof(CtcDocumentViewObject)
                     && collectionName == nameof(WrappedEntity.TransportDocuments))
            {
                // Chosen when collectionName is "TransportDocuments". A CtcDocumentViewObject with
                // any other name can only match the AdditionalReferences branch below.
                RemoveSubordinate(
                    viewObjectToRemove as CtcDocumentViewObject,
                    TransportDocuments,
                    WrappedEntity.TransportDocuments);
            }
            else if (viewObjectToRemove.GetType() == typeof(CtcAdditionalInformationViewObject))
            {
                RemoveSubordinate(
                    viewObjectToRemove as CtcAdditionalInformationViewObject,
                    AdditionalInformation,
                    WrappedEntity.AdditionalInformation);
            }
            else if (viewObjectToRemove.GetType() == typeof(CtcDocumentViewObject)
                     && collectionName == nameof(WrappedEntity.AdditionalReferences))
            {
                RemoveSubordinate(
                    viewObjectToRemove as CtcDocumentViewObject,
                    AdditionalReferences,
                    WrappedEntity.AdditionalReferences);
            }
            else if (viewObjectToRemove.GetType() == typeof(CtcSupplyChainActorViewObject))
            {
                RemoveSubordinate(
                    viewObjectToRemove as CtcSupplyChainActorViewObject,
                    AdditionalSupplyChainActors,
                    WrappedEntity.AdditionalSupplyChainActors);
            }
            else if (viewObjectToRemove.GetType() == typeof(CtcDangerousGoodsViewObject))
            {
                RemoveSubordinate(
                    viewObjectToRemove as CtcDangerousGoodsViewObject,
                    DangerousGoods,
                    WrappedEntity.DangerousGoods);
            }
            else
            {
                // Thrown for an unmatched wrapper type, or for a CtcDocumentViewObject whose
                // collectionName names neither document list. Neither list is changed in that
                // case.
                throw new ArgumentException(
                    $"Unexpected type of [{viewObjectToRemove.GetType()}] being added to CTC declaration item view object");
            }
        }

        /// <summary>
        /// Renumbers Order as 1, 2, 3 and so on, following the list's current order. For example,
        /// orders 1, 3, 6 become 1, 2, 3. TDomainObject cannot be inferred from the single
        /// parameter, so callers pass both type arguments.
        /// </summary>
        private void ReorderSubordinateRows<TViewObject, TDomainObject>(IList<TViewObject> listToReorder)
            where TViewObject : class, IEntityListViewObject<TDomainObject>, new()
            where TDomainObject : ISequoiaEntity
        {
            if (listToReorder == null)
            {
                return;
            }

            // Starts at 1 to match AddSubordinate, which gives 1 to the first row of an empty
            // list.
            int order = 1;
            foreach (TViewObject viewObject in listToReorder)
            {
                viewObject.Order = order++;
            }
        }

        /// <summary>
        /// Runs the renumbering for all eight lists. It changes only each wrapper's Order and does
        /// not reorder the lists or the domain lists.
        /// </summary>
        public void ReorderSubordinates()
        {
            ReorderSubordinateRows<CtcHouseItemPreviousDocumentViewObject, ICtcHouseItemPreviousDocument>(PreviousDocuments);
            ReorderSubordinateRows<CtcPackagesViewObject, ICtcPackaging>(Packages);
            ReorderSubordinateRows<CtcSupportingDocumentViewObject, ICtcSupportingDocument>(SupportingDocuments);
            ReorderSubordinateRows<CtcDocumentViewObject, ICtcDocument>(TransportDocuments);
            ReorderSubordinateRows<CtcAdditionalInformationViewObject, ICtcAdditionalInformation>(AdditionalInformation);
            ReorderSubordinateRows<CtcDocumentViewObject, ICtcDocument>(AdditionalReferences);
            ReorderSubordinateRows<CtcSupplyChainActorViewObject, ICtcSupplyChainActor>(AdditionalSupplyChainActors);
            ReorderSubordinateRows<CtcDangerousGoodsViewObject, ICtcDangerousGoods>(DangerousGoods);
        }

        /// <summary>
        /// Removes the entity from the domain list before the wrapper from the BindingList. The
        /// ListChanged raised by the second removal therefore runs after the domain list is already
        /// updated.
        /// </summary>
        private void RemoveSubordinate<TSubordinateViewObject, TDomain>(
            TSubordinateViewObject viewObject,
            BindingList<TSubordinateViewObject> bindingListToRemoveFrom,
            IList<TDomain> domainListToRemoveFrom)
            where TSubordinateViewObject : class, IEntityListViewObject<TDomain>
            where TDomain : ISequoiaEntity
        {
            domainListToRemoveFrom.Remove(viewObject.WrappedEntity);
            bindingListToRemoveFrom.Remove(viewObject);
        }
    }
}
