/*
 * Wraps an unloading-remarks entity together with the arrived declaration it answers, and exposes
 * their fields as bindable properties for a Windows Forms editor. Scalar setters write straight
 * through to one of the two wrapped entities and then raise PropertyChanged. The constructor fills
 * the "expected" lists from the declaration's consignment and the "actual" lists from the remarks
 * entity, each in SequenceNumber order. It then pairs house consignments by index and exposes them
 * through a master binding source with a child source over the selected house's items. Before
 * saving, RemoveBlankRows drops rows flagged IsEmpty from the actual lists and from each house,
 * taking the matching domain objects with them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Linq.Dynamic.Core;
using System.Windows.Forms;
using CYRETIX.Sequoia.Client.Ctc.DeclarationEditor.ViewObjects;
using CYRETIX.Sequoia.Client.Infrastructure.Lists;
using CYRETIX.Sequoia.Common.AopPatterns.Common;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.UnloadingRemarks;

namespace CYRETIX.Sequoia.Client.Ctc.UnloadingRemarksEditor.ViewObjects
{
    /// <summary>
    /// IsDirty is the IHasDirtyData flag and is set by every call to OnPropertyChanged. The
    /// constructor assigns UnloadingDate when it is missing, so an object built over a remarks
    /// entity with no date starts out dirty.
    /// </summary>
    public class CtcUnloadingRemarksViewObject : INotifyPropertyChanged, IHasDirtyData
    {
        public event PropertyChangedEventHandler PropertyChanged;
        public event CtcUnloadingRemarksHouseConsignmentAddedEventArgs HouseConsignmentAdded;
        /// <summary>
        /// Raised by the selected house view object and forwarded from it; the forwarding is wired
        /// in AddNewHouseItem rather than in the constructor.
        /// </summary>
        public event CtcUnloadingRemarksHouseConsignmentItemAddedEventArgs HouseConsignmentItemAdded;

        /// <summary>
        /// Only supplies the Expected* values. Its Consignment, and the Consignment's lists, are
        /// read while the constructor runs.
        /// </summary>
        public ICtcDeclaration CtcArrivedDeclarationWrappedEntity { get; }

        public ICtcUnloadingRemarks WrappedEntity { get; set; }
        public bool IsDirty { get; set; }

        #region Properties

        public Guid? DestinationTraderId
        {
            get => WrappedEntity.TraderAtDestinationId;
            set
            {
                WrappedEntity.TraderAtDestinationId = value;
                OnPropertyChanged(nameof(DestinationTraderId));
            }
        }

        public string DestinationTraderIdentifier
        {
            get => WrappedEntity.TraderAtDestination;
            set
            {
                WrappedEntity.TraderAtDestination = value;
                OnPropertyChanged(nameof(DestinationTraderIdentifier));
            }
        }

        public string DestinationTraderName
        {
            get => WrappedEntity.TraderAtDestinationName;
            set
            {
                WrappedEntity.TraderAtDestinationName = value;
                OnPropertyChanged(nameof(DestinationTraderName));
            }
        }

        public DateTime? UnloadingDate
        {
            get => WrappedEntity.UnloadingDate;
            set
            {
                WrappedEntity.UnloadingDate = value;
                OnPropertyChanged(nameof(UnloadingDate));
            }
        }

        public bool? UnloadingComplete
        {
            get => WrappedEntity.UnloadingCompleted;
            set
            {
                WrappedEntity.UnloadingCompleted = value;
                OnPropertyChanged(nameof(UnloadingComplete));
            }
        }

        public bool? Conform
        {
            get => WrappedEntity.Conform;
            set
            {
                WrappedEntity.Conform = value;
                OnPropertyChanged(nameof(Conform));
            }
        }

        public bool? StateOfSeals
        {
            get => WrappedEntity.SealsInGoodState;
            set
            {
                WrappedEntity.SealsInGoodState = value;
                OnPropertyChanged(nameof(StateOfSeals));
            }
        }

        public string DestinationCustomsOffice
        {
            get => WrappedEntity.DestinationCustomsOffice;
            set
            {
                WrappedEntity.DestinationCustomsOffice = value;
                OnPropertyChanged(nameof(DestinationCustomsOffice));
            }
        }

        public string Remarks
        {
            get => WrappedEntity.UnloadingRemark;
            set
            {
                WrappedEntity.UnloadingRemark = value;
                OnPropertyChanged(nameof(Remarks));
            }
        }

        public string OtherThingsToReport
        {
            get => WrappedEntity.OtherThingsToReport;

            set
            {
                WrappedEntity.OtherThingsToReport = value;
                OnPropertyChanged(nameof(OtherThingsToReport));
            }
        }

        /// <summary>
        /// The getter null-propagates, so a missing declaration or consignment reads as null. The
        /// setter dereferences both directly and needs them non-null. It writes into the
        /// declaration, not the remarks entity.
        /// </summary>
        public decimal? ExpectedGrossMass
        {
            get => CtcArrivedDeclarationWrappedEntity?.Consignment?.GrossMass;
            set
            {
                CtcArrivedDeclarationWrappedEntity.Consignment.GrossMass = value;
                OnPropertyChanged(nameof(ExpectedGrossMass));
            }
        }

        public decimal? ActualGrossMass
        {
            get => WrappedEntity.GrossMass;
            set
            {
                WrappedEntity.GrossMass = value;
                OnPropertyChanged(nameof(ActualGrossMass));
            }
        }

        /// <summary>
        /// Like ExpectedGrossMass, the setter needs a non-null declaration and consignment, and it
        /// writes into the declaration's consignment.
        /// </summary>
        public string ExpectedUcr
        {
            get => CtcArrivedDeclarationWrappedEntity?.Consignment?.UniversalConsignmentReference;
            set
            {
                CtcArrivedDeclarationWrappedEntity.Consignment.UniversalConsignmentReference = value;
                OnPropertyChanged(nameof(ExpectedUcr));
            }
        }

        public string ActualUcr
        {
            get => WrappedEntity.UniqueConsignmentReference;
            set
            {
                WrappedEntity.UniqueConsignmentReference = value;
                OnPropertyChanged(nameof(ActualUcr));
            }
        }

        /// <summary>
        /// This and the next two properties are read-only pass-throughs with no change
        /// notification, so the UI sees the values as they were when the binding read them.
        /// </summary>
        public string MovementReferenceNumber
        {
            get => WrappedEntity.MovementReferenceNumber;
        }

        public DateTime? LatestStatusTime
        {
            get => WrappedEntity.LatestStatusTimeUtc;
        }

        public string LatestStatus
        {
            get => WrappedEntity.LatestStatusDescription;
        }

        /// <summary>
        /// Holds one view object per house index where both sides are present, so it can be shorter
        /// than either source list.
        /// </summary>
        public BindingList<CtcUnloadingRemarksHouseConsignmentViewObject> Houses { get; }

        public BindingList<CtcRoutingCountriesViewObject> ExpectedRoutingCountries { get; } =
            new BindingList<CtcRoutingCountriesViewObject>();

        public BindingList<CtcUnloadingRemarksExpectedTransportEquipmentViewObject> ExpectedTransportEquipment { get; } =
            new BindingList<CtcUnloadingRemarksExpectedTransportEquipmentViewObject>();

        public BindingList<CtcTransportMeansViewObject> ExpectedDepartureTransportMeans { get; } =
            new BindingList<CtcTransportMeansViewObject>();

        public BindingList<CtcSupportingDocumentViewObject> ExpectedSupportingDocuments { get; } =
            new BindingList<CtcSupportingDocumentViewObject>();

        public BindingList<CtcDocumentViewObject> ExpectedTransportDocuments { get; } =
            new BindingList<CtcDocumentViewObject>();

        public BindingList<CtcDocumentViewObject> ExpectedAdditionalReferences { get; } =
            new BindingList<CtcDocumentViewObject>();

        public BindingList<CtcRoutingCountriesViewObject> ActualRoutingCountries { get; } =
            new BindingList<CtcRoutingCountriesViewObject>();

        public BindingList<CtcTransportEquipmentViewObject> ActualTransportEquipment { get; } =
            new BindingList<CtcTransportEquipmentViewObject>();

        public BindingList<CtcTransportMeansViewObject> ActualDepartureTransportMeans { get; } =
            new BindingList<CtcTransportMeansViewObject>();

        public BindingList<CtcUnloadingRemarksSupportingDocumentViewObject> ActualSupportingDocuments { get; } =
            new BindingList<CtcUnloadingRemarksSupportingDocumentViewObject>();

        public BindingList<CtcDocumentViewObject> ActualTransportDocuments { get; } =
            new BindingList<CtcDocumentViewObject>();

        public BindingList<CtcDocumentViewObject> ActualAdditionalReferences { get; } =
            new BindingList<CtcDocumentViewObject>();

        /// <summary>
        /// The master source over Houses; its Current is the house that AddNewHouseItem and
        /// RemoveHouseItem act on.
        /// </summary>
        public BindingSource HouseConsignmentsBindingSource { get; }

        /// <summary>
        /// Chained to HouseConsignmentsBindingSource with data member "ItemsBindingSource", so it
        /// follows the selected house. When the master position moves, this source lists that
        /// house's ItemsBindingSource.
        /// </summary>
        public BindingSource HouseConsignmentItemsBindingSource { get; }

        #endregion

        public CtcUnloadingRemarksViewObject(
            ICtcDeclaration ctcArrivedDeclarationWrappedEntity,
            ICtcUnloadingRemarks wrappedEntity)
        {
            CtcArrivedDeclarationWrappedEntity = ctcArrivedDeclarationWrappedEntity;
            WrappedEntity = wrappedEntity;

            // Runs after WrappedEntity is assigned because the UnloadingDate getter and setter
            // both go through it.
            InitaliseUnloadingDate();

            SetupExpectedSubordinateLists();
            SetupActualSubordinateLists();

            // Dereferences ctcArrivedDeclarationWrappedEntity.HouseConsignments and
            // wrappedEntity.HouseConsignments directly. Both arguments, their house lists, and the
            // declaration's Consignment (used just above) must be non-null by this point.
            Houses = WrapHouseConsignments(ctcArrivedDeclarationWrappedEntity.HouseConsignments,
                                           wrappedEntity.HouseConsignments);

            HouseConsignmentsBindingSource = new BindingSource
                                             {
                                                 DataSource = Houses
                                             };

            // Must be created after HouseConsignmentsBindingSource, because it takes that source
            // as its data source.
            HouseConsignmentItemsBindingSource =
                new BindingSource(HouseConsignmentsBindingSource, "ItemsBindingSource");
        }

        private void InitaliseUnloadingDate()
        {
            if (!UnloadingDate.HasValue)
            {
                // Uses local time. Going through the property raises PropertyChanged before any
                // handler can subscribe, so the only lasting effect beyond the value is IsDirty
                // becoming true.
                UnloadingDate = DateTime.Now;
            }
        }

        /// <summary>
        /// Routing countries are filled here but are not pruned by RemoveBlankRows.
        /// </summary>
        private void SetupActualSubordinateLists()
        {
            SetupSubordinateList(ActualRoutingCountries, WrappedEntity.RoutingCountries);
            SetupSubordinateList(ActualTransportEquipment, WrappedEntity.TransportEquipment);
            SetupSubordinateList(ActualDepartureTransportMeans, WrappedEntity.DepartureMeans);
            SetupSubordinateList(ActualSupportingDocuments, WrappedEntity.SupportingDocuments);
            SetupSubordinateList(ActualTransportDocuments, WrappedEntity.TransportDocuments);
            SetupSubordinateList(ActualAdditionalReferences, WrappedEntity.AdditionalReference);
        }

        private void SetupExpectedSubordinateLists()
        {
            SetupSubordinateList(ExpectedRoutingCountries,
                                 CtcArrivedDeclarationWrappedEntity.Consignment.RoutingCountries);
            SetupSubordinateList(ExpectedTransportEquipment,
                                 CtcArrivedDeclarationWrappedEntity.Consignment.TransportEquipment);
            SetupSubordinateList(ExpectedDepartureTransportMeans,
                                 CtcArrivedDeclarationWrappedEntity.Consignment.DepartureTransportationMeans);
            SetupSubordinateList(ExpectedSupportingDocuments,
                                 CtcArrivedDeclarationWrappedEntity.Consignment.SupportingDocuments);
            SetupSubordinateList(ExpectedTransportDocuments,
                                 CtcArrivedDeclarationWrappedEntity.Consignment.TransportDocuments);
            SetupSubordinateList(ExpectedAdditionalReferences,
                                 CtcArrivedDeclarationWrappedEntity.Consignment.AdditionalReferences);
        }

        #region Internals

        /// <summary>
        /// Builds one view object per domain object through the parameterless constructor and
        /// WrapEntity. It only appends, so calling it twice on the same list would duplicate the
        /// rows.
        /// </summary>
        private void SetupSubordinateList<TViewObject, TDomainObject>(
            IList<TViewObject> listToPopulate, IList<TDomainObject> domainBackingList)
            where TViewObject : class, IEntityListViewObject<TDomainObject>, new()
            where TDomainObject : ISequoiaEntity
        {
            // A null or empty backing list leaves the target list as it is, which is empty when
            // called from the constructor.
            if (domainBackingList == null || !domainBackingList.Any())
            {
                return;
            }

            // System.Linq.Dynamic.Core resolves "SequenceNumber" at run time, so the domain type
            // must expose that member or this throws. For example, sequence numbers 3, 1, 2 are
            // added as 1, 2, 3. Only the view list is ordered; the domain list keeps its own
            // order.
            foreach (var domainListObject in domainBackingList.AsQueryable().OrderBy("SequenceNumber"))
            {
                var viewObject = new TViewObject();

                viewObject.WrapEntity(domainListObject);

                listToPopulate.Add(viewObject);
            }
        }
        #endregion

        /// <summary>
        /// Every setter in the class funnels through here. IsDirty is set before handlers are
        /// notified, so a handler reading it sees true. Nothing in this class clears it again.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            IsDirty = true;
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Pairs declaration houses with remarks houses purely by position, not by any identifier.
        /// </summary>
        private BindingList<CtcUnloadingRemarksHouseConsignmentViewObject> WrapHouseConsignments(
            IList<ICtcHouseConsignment> houseConsignments,
            List<ICtcUnloadingRemarksHouseConsignment> unloadingRemarksHouseConsignments)
        {
            IList<CtcUnloadingRemarksHouseConsignmentViewObject> houseConsignmentViewObjects =
                new List<CtcUnloadingRemarksHouseConsignmentViewObject>();

            if (houseConsignments.Count > 0)
            {
                for (var i = 0; i < houseConsignments.Count; i++)
                {
                    // Example: with three declaration houses and two remarks houses, index 2 has
                    // no partner and is skipped. A null at any index on either side is also
                    // skipped. Remarks houses beyond the declaration's count are never reached,
                    // because the loop is bounded by houseConsignments.Count.
                    if (houseConsignments[i] == null || i >= unloadingRemarksHouseConsignments.Count ||
                        unloadingRemarksHouseConsignments[i] == null)
                    {
                        continue;
                    }

                    var viewObject =
                        new CtcUnloadingRemarksHouseConsignmentViewObject(houseConsignments[i],
                                                                          unloadingRemarksHouseConsignments[i]);
                    houseConsignmentViewObjects.Add(viewObject);
                }
            }

            return new BindingList<CtcUnloadingRemarksHouseConsignmentViewObject>(houseConsignmentViewObjects);
        }

        /// <summary>
        /// Prunes equipment, departure means, supporting documents, transport documents and
        /// additional references, then delegates to each house. Routing countries and all expected
        /// lists are left untouched.
        /// </summary>
        public void RemoveBlankRows()
        {
            RemoveBlankRows(ActualTransportEquipment, WrappedEntity.TransportEquipment);
            RemoveBlankRows(ActualDepartureTransportMeans, WrappedEntity.DepartureMeans);
            RemoveBlankRows(ActualSupportingDocuments, WrappedEntity.SupportingDocuments);
            RemoveBlankRows(ActualTransportDocuments, WrappedEntity.TransportDocuments);
            RemoveBlankRows(ActualAdditionalReferences, WrappedEntity.AdditionalReference);

            foreach (var consignment in Houses)
            {
                consignment.RemoveBlankRows();
            }
        }

        private void RemoveBlankRows<TViewObject, TDomainObject>(IList<TViewObject> listToFinalise,
                                                                 IList<TDomainObject> domainBackingList)
            where TViewObject : class, IEntityListViewObject<TDomainObject>, new()
            where TDomainObject : ISequoiaEntity
        {
            // Snapshotting with ToArray lets the loop below remove items from listToFinalise
            // without changing the collection it is enumerating.
            var emptyViewObjects = listToFinalise.Where(x => x.IsEmpty).ToArray();

            if (!emptyViewObjects.Any())
            {
                return;
            }

            foreach (var viewObject in emptyViewObjects)
            {
                listToFinalise.Remove(viewObject);
                // Removing the wrapped entity as well keeps the domain list in step with the view
                // list, so a blank row does not survive in the saved entity.
                domainBackingList.Remove(viewObject.WrappedEntity);
            }
        }

        /// <summary>
        /// Acts on HouseConsignmentsBindingSource.Current and needs a selected house; with none
        /// selected the cast yields null and the call throws.
        /// </summary>
        public CtcUnloadingRemarksHouseConsignmentItemViewObject AddNewHouseItem(
            ICtcUnloadingRemarksHouseConsignmentItem newHouseItem,
            ICtcHouseConsignmentItem ctcHouseConsignmentItem)
        {
            var currentItem =
                (CtcUnloadingRemarksHouseConsignmentViewObject) HouseConsignmentsBindingSource.Current;

            // Removing before adding stops repeated calls on the same house from attaching the
            // forwarder twice. The delegate is captured by value, so handlers added to
            // HouseConsignmentItemAdded after this call are not forwarded until it runs again. If
            // the event has no handlers, nothing is attached.
            currentItem.ItemAdded -= HouseConsignmentItemAdded;
            currentItem.ItemAdded += HouseConsignmentItemAdded;

            return currentItem.AddNewItem(newHouseItem, ctcHouseConsignmentItem);
        }

        /// <summary>
        /// Removes the item from the selected house, then raises "Items" on this object. The main
        /// effect is to mark this object dirty and let listeners refresh.
        /// </summary>
        public void RemoveHouseItem(CtcUnloadingRemarksHouseConsignmentItemViewObject houseConsignmentItemToRemove)
        {
            var remarksHouse = (CtcUnloadingRemarksHouseConsignmentViewObject) HouseConsignmentsBindingSource.Current;

            remarksHouse.RemoveItem(houseConsignmentItemToRemove);

            OnPropertyChanged("Items");
        }
    }
}
