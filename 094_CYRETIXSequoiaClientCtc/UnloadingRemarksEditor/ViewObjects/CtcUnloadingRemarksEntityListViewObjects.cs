/*
 * Presents the "expected" values of an arrived declaration's house consignment beside the "actual"
 * values of an unloading remarks house consignment, as bindable view objects. The house
 * consignment view object wraps both entities and pairs their items by index. It fills expected
 * and actual subordinate lists ordered by SequenceNumber, and it relays each child item's property
 * changes as its own, setting IsDirty. Adding or removing an item keeps three things in step: the
 * view list, the wrapped entity's Items list and HouseItemsCount. The supporting document and
 * transport equipment view objects each wrap one entity through WrapEntity, which has to run
 * before their other members are read.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Linq.Dynamic.Core;
using CYRETIX.Sequoia.Client.Ctc.DeclarationEditor.ViewObjects;
using CYRETIX.Sequoia.Client.Infrastructure.Lists;
using CYRETIX.Sequoia.Common.AopPatterns.Common;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.UnloadingRemarks;

namespace CYRETIX.Sequoia.Client.Ctc.UnloadingRemarksEditor.ViewObjects
{
    /// <summary>
    /// One house consignment row that shows expected and actual data side by side; any property
    /// setter, item add or remove, or child item change marks it dirty.
    /// </summary>
    public class CtcUnloadingRemarksHouseConsignmentViewObject : INotifyPropertyChanged, IHasDirtyData
    {
        /// <summary>
        /// Source for the Expected* properties and the Expected* lists.
        /// </summary>
        public ICtcHouseConsignment CtcArrivedDeclarationHouseConsignmentWrappedEntity { get; }

        /// <summary>
        /// Source for HouseNumber, the Actual* properties and the Actual* lists; AddNewItem and
        /// RemoveItem edit its Items list directly.
        /// </summary>
        public ICtcUnloadingRemarksHouseConsignment WrappedEntity { get; set; }

        /// <summary>
        /// Raised by AddNewItem only after the new item is in both lists and has been counted.
        /// </summary>
        public event CtcUnloadingRemarksHouseConsignmentItemAddedEventArgs ItemAdded;

        /// <summary>
        /// Set to true by OnPropertyChanged and by child item changes; nothing in this class sets
        /// it back to false.
        /// </summary>
        public bool IsDirty { get; set; }

        /// <summary>
        /// Read-only and raises no change notification.
        /// </summary>
        public int? HouseNumber
        {
            get { return WrappedEntity.SequenceNumber; }
        }

        public string ExpectedUcr
        {
            get { return CtcArrivedDeclarationHouseConsignmentWrappedEntity?.TraderReferenceUcr; }
            set
            {
                CtcArrivedDeclarationHouseConsignmentWrappedEntity.TraderReferenceUcr = value;
                OnPropertyChanged("ExpectedUcr");
            }
        }

        public string ActualUcr
        {
            get { return WrappedEntity.UniqueConsignmentReference; }
            set
            {
                WrappedEntity.UniqueConsignmentReference = value;
                OnPropertyChanged("ActualUcr");
            }
        }

        public decimal? ExpectedGrossMass
        {
            get { return CtcArrivedDeclarationHouseConsignmentWrappedEntity?.GrossMass; }
            set
            {
                CtcArrivedDeclarationHouseConsignmentWrappedEntity.GrossMass = value;
                OnPropertyChanged("ExpectedGrossMass");
            }
        }

        public decimal? ActualGrossMass
        {
            get { return WrappedEntity.GrossMass; }
            set
            {
                WrappedEntity.GrossMass = value;
                OnPropertyChanged("ActualGrossMass");
            }
        }

        /// <summary>
        /// Assigned directly in the constructor, so construction neither raises PropertyChanged nor
        /// sets IsDirty.
        /// </summary>
        private int m_HouseItemsCount;

        /// <summary>
        /// Kept equal to Items.Count only by AddNewItem (+1) and RemoveItem (-1); each change
        /// notifies listeners and so marks the row dirty.
        /// </summary>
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
        /// Built once by WrapItems in the constructor and shared as the data source of
        /// ItemsBindingSource.
        /// </summary>
        public BindingList<CtcUnloadingRemarksHouseConsignmentItemViewObject> Items { get; }

        /// <summary>
        /// Expected lists are filled from the arrived declaration; the Actual lists below are
        /// filled from the unloading remarks entity.
        /// </summary>
        public BindingList<CtcTransportMeansViewObject> ExpectedDepartureTransportMeans { get; } = new BindingList<CtcTransportMeansViewObject>();

        public BindingList<CtcSupportingDocumentViewObject> ExpectedSupportingDocuments { get; } = new BindingList<CtcSupportingDocumentViewObject>();

        public BindingList<CtcDocumentViewObject> ExpectedTransportDocuments { get; } = new BindingList<CtcDocumentViewObject>();

        public BindingList<CtcDocumentViewObject> ExpectedAdditionalReferences { get; } = new BindingList<CtcDocumentViewObject>();

        public BindingList<CtcTransportMeansViewObject> ActualDepartureTransportMeans { get; } = new BindingList<CtcTransportMeansViewObject>();

        public BindingList<CtcUnloadingRemarksSupportingDocumentViewObject> ActualSupportingDocuments { get; } = new BindingList<CtcUnloadingRemarksSupportingDocumentViewObject>();

        public BindingList<CtcDocumentViewObject> ActualTransportDocuments { get; } = new BindingList<CtcDocumentViewObject>();

        public BindingList<CtcDocumentViewObject> ActualAdditionalReferences { get; } = new BindingList<CtcDocumentViewObject>();

        public System.Windows.Forms.BindingSource ItemsBindingSource { get; }

        /// <summary>
        /// Items must exist before the count, the binding source and the event subscriptions,
        /// because each of those reads it.
        /// </summary>
        public CtcUnloadingRemarksHouseConsignmentViewObject(
            ICtcHouseConsignment ctcHouseConsignment,
            ICtcUnloadingRemarksHouseConsignment ctcUnloadingRemarksHouseConsignment
            )
        {
            this.CtcArrivedDeclarationHouseConsignmentWrappedEntity = ctcHouseConsignment;
            this.WrappedEntity = ctcUnloadingRemarksHouseConsignment;
            this.Items = WrapItems(ctcHouseConsignment.Items, ctcUnloadingRemarksHouseConsignment.Items);
            this.m_HouseItemsCount = this.Items.Count;

            this.ItemsBindingSource = new System.Windows.Forms.BindingSource
            {
                DataSource = this.Items
            };

            this.SetupExpectedSubordinateLists();
            this.SetupActualSubordinateLists();

            // Subscribes OnChildPropertyChanged to every item built by WrapItems.
            this.BindPropertyChangedEvents();
        }

        private void SetupActualSubordinateLists()
        {
            this.SetupSubordinateList(this.ActualDepartureTransportMeans, this.WrappedEntity?.DepartureTransportMeans);
            this.SetupSubordinateList(this.ActualSupportingDocuments, this.WrappedEntity?.SupportingDocuments);
            this.SetupSubordinateList(this.ActualTransportDocuments, this.WrappedEntity?.TransportDocuments);
            this.SetupSubordinateList(this.ActualAdditionalReferences, this.WrappedEntity?.AdditionalReference);
        }

        private void SetupExpectedSubordinateLists()
        {
            this.SetupSubordinateList(this.ExpectedDepartureTransportMeans, this.CtcArrivedDeclarationHouseConsignmentWrappedEntity?.DepartureTransportationMeans);
            this.SetupSubordinateList(this.ExpectedSupportingDocuments, this.CtcArrivedDeclarationHouseConsignmentWrappedEntity?.SupportingDocuments);
            this.SetupSubordinateList(this.ExpectedTransportDocuments, this.CtcArrivedDeclarationHouseConsignmentWrappedEntity?.TransportDocuments);
            this.SetupSubordinateList(this.ExpectedAdditionalReferences, this.CtcArrivedDeclarationHouseConsignmentWrappedEntity?.AdditionalReferences);
        }

        private void BindPropertyChangedEvents()
        {
            // Unsubscribing first means a repeated call cannot attach the handler twice.
            UnBindPropertyChangedEvents();

            foreach (var item in Items)
            {
                item.PropertyChanged += this.OnChildPropertyChanged;
            }
        }

        private void UnBindPropertyChangedEvents()
        {
            foreach (var item in Items)
            {
                item.PropertyChanged -= this.OnChildPropertyChanged;
            }
        }

        /// <summary>
        /// Adds one new view object per domain entity, wrapped through WrapEntity; a null or empty
        /// backing list leaves listToPopulate unchanged.
        /// </summary>
        private void SetupSubordinateList<TViewObject, TDomainObject>(IList<TViewObject> listToPopulate, IList<TDomainObject> domainBackingList)
            where TViewObject : class, IEntityListViewObject<TDomainObject>, new()
            where TDomainObject : ISequoiaEntity
        {
            if (domainBackingList == null || !domainBackingList.Any())
            {
                return;
            }

            // Dynamic LINQ sorts ascending by a property named in a string, so each domain type
            // must expose SequenceNumber at runtime; sequence numbers 3, 1, 2 are added as 1, 2,
            // 3.
            foreach (var domainObject in domainBackingList.AsQueryable().OrderBy("SequenceNumber"))
            {
                var newObject = new TViewObject();
                newObject.WrapEntity(domainObject);

                listToPopulate.Add(newObject);
            }
        }

        /// <summary>
        /// The remarks list drives the loop. A null remarks entry is skipped but still uses up its
        /// index, so pairing stays positional. Where the expected list has no non-null entry at the
        /// same index, the single-argument constructor is used. With 3 remarks items and 2 expected
        /// items, the first two are paired and the third is wrapped alone. Expected items beyond
        /// the remarks count are ignored.
        /// </summary>
        private BindingList<CtcUnloadingRemarksHouseConsignmentItemViewObject> WrapItems(IList<ICtcHouseConsignmentItem> houseConsignmentItems, List<ICtcUnloadingRemarksHouseConsignmentItem> unloadingRemarksHouseConsignmentItems)
        {
            IList<CtcUnloadingRemarksHouseConsignmentItemViewObject> items = new List<CtcUnloadingRemarksHouseConsignmentItemViewObject>();
            if (unloadingRemarksHouseConsignmentItems.Count > 0)
            {
                for (int count = 0; count < unloadingRemarksHouseConsignmentItems.Count; count++)
                {
                    if (unloadingRemarksHouseConsignmentItems[count] != null)
                    {
                        if (count >= 0 && count < houseConsignmentItems.Count && houseConsignmentItems[count] != null)
                        {
                            CtcUnloadingRemarksHouseConsignmentItemViewObject item = new CtcUnloadingRemarksHouseConsignmentItemViewObject(houseConsignmentItems[count], unloadingRemarksHouseConsignmentItems[count]);
                            items.Add(item);
                        }
                        else
                        {
                            CtcUnloadingRemarksHouseConsignmentItemViewObject item = new CtcUnloadingRemarksHouseConsignmentItemViewObject(unloadingRemarksHouseConsignmentItems[count]);
                            items.Add(item);
                        }
                    }
                }
            }

            return new BindingList<CtcUnloadingRemarksHouseConsignmentItemViewObject>(items);
        }

        /// <summary>
        /// Prunes only the Actual lists and their entity lists, then lets each item prune its own
        /// rows; the Expected lists are left untouched.
        /// </summary>
        public void RemoveBlankRows()
        {
            this.RemoveBlankRows(this.ActualDepartureTransportMeans, this.WrappedEntity.DepartureTransportMeans);
            this.RemoveBlankRows(this.ActualSupportingDocuments, this.WrappedEntity.SupportingDocuments);
            this.RemoveBlankRows(this.ActualTransportDocuments, this.WrappedEntity.TransportDocuments);
            this.RemoveBlankRows(this.ActualAdditionalReferences, this.WrappedEntity.AdditionalReference);

            foreach (var item in this.Items)
            {
                item.RemoveBlankRows();
            }
        }

        private void RemoveBlankRows<TViewObject, TDomainObject>(IList<TViewObject> listToFinalise, IList<TDomainObject> domainBackingList)
            where TViewObject : class, IEntityListViewObject<TDomainObject>, new()
            where TDomainObject : ISequoiaEntity
        {
            // ToArray takes a snapshot so that removing rows does not change the sequence being
            // enumerated.
            var blankRows = listToFinalise.Where(x => x.IsEmpty).ToArray();

            if (!blankRows.Any())
            {
                return;
            }

            foreach (var blankRow in blankRows)
            {
                listToFinalise.Remove(blankRow);
                // Removes the same wrapped entity from the domain list, so the entity loses the
                // row as well as the view.
                domainBackingList.Remove(blankRow.WrappedEntity);
            }
        }

        /// <summary>
        /// Order of steps: add to the entity, add to the view list, subscribe, then increment the
        /// count, which raises HouseItemsCount and sets IsDirty. ItemAdded fires next, then an
        /// "Items" notification. The expected item is only paired with the new item; it is not
        /// added to the arrived declaration.
        /// </summary>
        public CtcUnloadingRemarksHouseConsignmentItemViewObject AddNewItem(ICtcUnloadingRemarksHouseConsignmentItem newHouseItem, ICtcHouseConsignmentItem ctcHouseConsignmentItem)
        {
            CtcUnloadingRemarksHouseConsignmentItemViewObject item = new CtcUnloadingRemarksHouseConsignmentItemViewObject(ctcHouseConsignmentItem, newHouseItem);
            this.WrappedEntity.Items.Add(newHouseItem);
            this.Items.Add(item);
            item.PropertyChanged += this.OnChildPropertyChanged;
            HouseItemsCount++;
            this.ItemAdded?.Invoke(item);
            OnPropertyChanged(nameof(this.Items));

            return item;
        }

        /// <summary>
        /// Forwards the child's property name unchanged, so listeners see item property names as if
        /// this object had raised them.
        /// </summary>
        private void OnChildPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            this.IsDirty = true;
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(e.PropertyName));
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Every notification also sets IsDirty, including the HouseItemsCount change.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            this.IsDirty = true;
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Reverses AddNewItem: unsubscribing first stops the removed item from marking this row
        /// dirty later; there is no matching removal event.
        /// </summary>
        public void RemoveItem(CtcUnloadingRemarksHouseConsignmentItemViewObject itemToRemove)
        {
            itemToRemove.PropertyChanged -= this.OnChildPropertyChanged;
            this.Items.Remove(itemToRemove);
            this.WrappedEntity.Items.Remove(itemToRemove.WrappedEntity);
            HouseItemsCount--;
            OnPropertyChanged(nameof(this.Items));
        }
    }

    /// <summary>
    /// One actual supporting document row; WrapEntity must be called before any property is read.
    /// </summary>
    public class CtcUnloadingRemarksSupportingDocumentViewObject : IEntityListViewObject<ICtcUnloadingRemarksSupportingDocument>, INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        public ICtcUnloadingRemarksSupportingDocument WrappedEntity { get; private set; }

        /// <summary>
        /// Blank when all three strings are null or empty; RemoveBlankRows drops such rows.
        /// </summary>
        public bool IsEmpty
        {
            get { return string.IsNullOrEmpty(Type) && string.IsNullOrEmpty(ReferenceNumber) && string.IsNullOrEmpty(ComplementInformation); }
        }

        public string ReferenceNumber
        {
            get { return WrappedEntity.ReferenceNumber; }
            set
            {
                WrappedEntity.ReferenceNumber = value;
                OnPropertyChanged("ReferenceNumber");
            }
        }

        public string Type
        {
            get { return WrappedEntity.Type; }
            set
            {
                WrappedEntity.Type = value;
                OnPropertyChanged("Type");
            }
        }

        public string ComplementInformation
        {
            get { return WrappedEntity.ComplementOfInformation; }
            set
            {
                WrappedEntity.ComplementOfInformation = value;
                OnPropertyChanged("ComplementInformation");
            }
        }

        /// <summary>
        /// A null sequence number reads as 0; the setter raises no notification.
        /// </summary>
        public int Order
        {
            get { return this.WrappedEntity.SequenceNumber ?? default(int); }
            set { this.WrappedEntity.SequenceNumber = value; }
        }

        /// <summary>
        /// Only raises PropertyChanged; unlike the house consignment, it keeps no dirty flag.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        public void WrapEntity(ICtcUnloadingRemarksSupportingDocument domainObjectToWrap)
        {
            this.WrappedEntity = domainObjectToWrap;
        }
    }

    /// <summary>
    /// One expected transport equipment row; seals and goods references are flattened into
    /// comma-separated strings at wrap time.
    /// </summary>
    public class CtcUnloadingRemarksExpectedTransportEquipmentViewObject : IEntityListViewObject<ICtcTransportEquipment>, INotifyPropertyChanged
    {
        private string m_CommaSeparatedSeals;
        private string m_CommaSeparatedApplicableItemNumbers;

        public ICtcTransportEquipment WrappedEntity { get; private set; }

        public int Order
        {
            get { return this.WrappedEntity.SequenceNumber ?? default(int); }
            set { this.WrappedEntity.SequenceNumber = value; }
        }

        /// <summary>
        /// Reads the cached seal and item strings, not the entity's lists.
        /// </summary>
        public bool IsEmpty
        {
            get { return string.IsNullOrEmpty(this.ContainerIdentificationNumber) && string.IsNullOrEmpty(this.SealNumbers) && string.IsNullOrEmpty(this.ApplicableItemNumbers); }
        }

        public string ContainerIdentificationNumber
        {
            get { return WrappedEntity.ContainerIdentificationNumber; }
            set { WrappedEntity.ContainerIdentificationNumber = value; }
        }

        /// <summary>
        /// Setting this changes only the cached string; the entity's Seals list is left as it was.
        /// ApplicableItemNumbers behaves the same way for GoodsReferences.
        /// </summary>
        public string SealNumbers
        {
            get { return m_CommaSeparatedSeals; }
            set { m_CommaSeparatedSeals = value; }
        }

        public string ApplicableItemNumbers
        {
            get { return m_CommaSeparatedApplicableItemNumbers; }
            set { m_CommaSeparatedApplicableItemNumbers = value; }
        }

        /// <summary>
        /// Declared for INotifyPropertyChanged, but no member of this class raises it.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Builds the cached strings from the entity as it is now; later changes to its Seals or
        /// GoodsReferences are not picked up until WrapEntity runs again.
        /// </summary>
        public void WrapEntity(ICtcTransportEquipment domainObjectToWrap)
        {
            WrappedEntity = domainObjectToWrap;

            ConstructSealNumbers();
            ConstructApplicableItem();
        }

        /// <summary>
        /// Goods item numbers 1 and 4 give "1, 4"; a null or empty list leaves the field as it was,
        /// which is null on a first wrap.
        /// </summary>
        private void ConstructApplicableItem()
        {
            if (WrappedEntity.GoodsReferences == null || !WrappedEntity.GoodsReferences.Any())
            {
                return;
            }

            m_CommaSeparatedApplicableItemNumbers = string.Join(", ", WrappedEntity.GoodsReferences.Select(x => x.DeclarationGoodsItemNumber));
        }

        private void ConstructSealNumbers()
        {
            if (WrappedEntity.Seals == null || !WrappedEntity.Seals.Any())
            {
                return;
            }

            // Seal identification numbers are joined in list order with ", " between them.
            m_CommaSeparatedSeals = string.Join(", ", WrappedEntity.Seals.Select(x => x.IdentificationNumber));
        }
    }
}
