/*
 * Pairs an arrived-declaration house consignment item, the expected values, with an
 * unloading-remarks item, the actual values, so both can be edited side by side. Scalar properties
 * read and write straight through to one of the two wrapped entities, and the value setters,
 * except IsDeleted, mark the object dirty and raise PropertyChanged. The constructors fill
 * BindingLists of child view objects from each entity's collections, ordered by SequenceNumber.
 * The one-argument constructor leaves the expected side null and its lists empty. RemoveBlankRows
 * later drops empty rows from the actual lists and from the matching domain collections together.
 */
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
    public class CtcUnloadingRemarksHouseConsignmentItemViewObject : INotifyPropertyChanged, IHasDirtyData
    {
        /// <summary>
        /// Source of every Expected property and list; it stays null when the single-argument
        /// constructor is used, in which case the Expected getters return null through the
        /// null-conditional operator.
        /// </summary>
        public ICtcHouseConsignmentItem CtcArrivedDeclarationItemWrappedEntity { get; }

        /// <summary>
        /// Replacing this after construction does not rebuild the Actual lists, which keep wrapping
        /// the children of the entity given to the constructor.
        /// </summary>
        public ICtcUnloadingRemarksHouseConsignmentItem WrappedEntity { get; set; }

        /// <summary>
        /// Set to true by OnPropertyChanged and never cleared in this class, so resetting it is
        /// left to the code that owns this object.
        /// </summary>
        public bool IsDirty { get; set; }

        /// <summary>
        /// Passes straight through to the entity without setting IsDirty or raising
        /// PropertyChanged, unlike the other setters.
        /// </summary>
        public bool IsDeleted
        {
            get { return WrappedEntity.IsDeleted; }
            set { WrappedEntity.IsDeleted = value; }
        }

        public int? ItemNumber
        {
            get { return WrappedEntity.DeclarationGoodsItemNumber; }
            set
            {
                WrappedEntity.DeclarationGoodsItemNumber = value;
                OnPropertyChanged("ItemNumber");
            }
        }

        public string ExpectedCommodityCode
        {
            get { return CtcArrivedDeclarationItemWrappedEntity?.CommodityCode; }
            set
            {
                CtcArrivedDeclarationItemWrappedEntity.CommodityCode = value;
                OnPropertyChanged("ExpectedCommodityCode");
            }
        }

        public string ActualCommodityCode
        {
            get { return WrappedEntity?.CommodityCode; }
            set
            {
                WrappedEntity.CommodityCode = value;
                OnPropertyChanged("ActualCommodityCode");
            }
        }

        public string ExpectedGoodsDescription
        {
            get { return CtcArrivedDeclarationItemWrappedEntity?.GoodsDescription; }
            set
            {
                CtcArrivedDeclarationItemWrappedEntity.GoodsDescription = value;
                OnPropertyChanged("ExpectedGoodsDescription");
            }
        }

        public string ActualGoodsDescription
        {
            get { return WrappedEntity?.GoodsDescription; }
            set
            {
                WrappedEntity.GoodsDescription = value;
                OnPropertyChanged("ActualGoodsDescription");
            }
        }

        public string ExpectedCusCode
        {
            get { return CtcArrivedDeclarationItemWrappedEntity?.CusCode; }
            set
            {
                CtcArrivedDeclarationItemWrappedEntity.CusCode = value;
                OnPropertyChanged("ExpectedCusCode");
            }
        }

        public string ActualCusCode
        {
            get { return WrappedEntity?.CusCode; }
            set
            {
                WrappedEntity.CusCode = value;
                OnPropertyChanged("ActualCusCode");
            }
        }

        public decimal? ExpectedGrossMass
        {
            get { return CtcArrivedDeclarationItemWrappedEntity?.GrossMass; }
            set
            {
                CtcArrivedDeclarationItemWrappedEntity.GrossMass = value;
                OnPropertyChanged("ExpectedGrossMass");
            }
        }

        /// <summary>
        /// This getter and ActualNetMass read WrappedEntity without a null check, so they need a
        /// non-null WrappedEntity.
        /// </summary>
        public decimal? ActualGrossMass
        {
            get { return WrappedEntity.GrossMass; }
            set
            {
                WrappedEntity.GrossMass = value;
                OnPropertyChanged("ActualGrossMass");
            }
        }

        public decimal? ExpectedNetMass
        {
            get { return CtcArrivedDeclarationItemWrappedEntity?.NetMass; }
            set
            {
                CtcArrivedDeclarationItemWrappedEntity.NetMass = value;
                OnPropertyChanged("ExpectedNetMass");
            }
        }

        public decimal? ActualNetMass
        {
            get { return WrappedEntity.NetMass; }
            set
            {
                WrappedEntity.NetMass = value;
                OnPropertyChanged("ActualNetMass");
            }
        }

        /// <summary>
        /// The expected side reads TraderReferenceUcr while the actual side reads
        /// UniqueConsignmentReference, so the two UCR properties map to differently named fields.
        /// </summary>
        public string ExpectedUcr
        {
            get { return CtcArrivedDeclarationItemWrappedEntity?.TraderReferenceUcr; }
            set
            {
                CtcArrivedDeclarationItemWrappedEntity.TraderReferenceUcr = value;
                OnPropertyChanged("ExpectedUcr");
            }
        }

        public string ActualUcr
        {
            get { return WrappedEntity?.UniqueConsignmentReference; }
            set
            {
                WrappedEntity.UniqueConsignmentReference = value;
                OnPropertyChanged("ActualUcr");
            }
        }

        /// <summary>
        /// Filled once by the constructors and never reassigned; the supporting-document lists use
        /// different view types on each side because the two entities expose different document
        /// interfaces.
        /// </summary>
        public BindingList<CtcPackagesViewObject> ExpectedPackages { get; } = new BindingList<CtcPackagesViewObject>();

        public BindingList<CtcSupportingDocumentViewObject> ExpectedSupportingDocuments { get; } =
            new BindingList<CtcSupportingDocumentViewObject>();

        public BindingList<CtcDocumentViewObject> ExpectedTransportDocuments { get; } =
            new BindingList<CtcDocumentViewObject>();

        public BindingList<CtcDocumentViewObject> ExpectedAdditionalReferences { get; } =
            new BindingList<CtcDocumentViewObject>();

        public BindingList<CtcPackagesViewObject> ActualPackages { get; } = new BindingList<CtcPackagesViewObject>();

        public BindingList<CtcUnloadingRemarksSupportingDocumentViewObject> ActualSupportingDocuments { get; } =
            new BindingList<CtcUnloadingRemarksSupportingDocumentViewObject>();

        public BindingList<CtcDocumentViewObject> ActualTransportDocuments { get; } =
            new BindingList<CtcDocumentViewObject>();

        public BindingList<CtcDocumentViewObject> ActualAdditionalReferences { get; } =
            new BindingList<CtcDocumentViewObject>();

        /// <summary>
        /// Builds both sides; the expected and actual lists are filled independently, so their
        /// order here does not matter.
        /// </summary>
        public CtcUnloadingRemarksHouseConsignmentItemViewObject(
            ICtcHouseConsignmentItem ctcItem,
            ICtcUnloadingRemarksHouseConsignmentItem ctcUnloadingRemarksItem)
        {
            CtcArrivedDeclarationItemWrappedEntity = ctcItem;

            WrappedEntity = ctcUnloadingRemarksItem;

            SetupExpectedSubordinateLists();
            SetupActualSubordinateLists();
        }

        /// <summary>
        /// Builds only the actual side, leaving the Expected lists empty and the expected entity
        /// null.
        /// </summary>
        public CtcUnloadingRemarksHouseConsignmentItemViewObject(ICtcUnloadingRemarksHouseConsignmentItem ctcUnloadingRemarksItem)
        {
            WrappedEntity = ctcUnloadingRemarksItem;

            SetupActualSubordinateLists();
        }

        /// <summary>
        /// A null WrappedEntity leaves all four Actual lists empty; the additional references come
        /// from the singular AdditionalReference collection on this entity.
        /// </summary>
        private void SetupActualSubordinateLists()
        {
            this.SetupSubordinateList<CtcPackagesViewObject, ICtcPackaging>(
                ActualPackages, WrappedEntity?.PackagesAndMarks);

            this.SetupSubordinateList<CtcUnloadingRemarksSupportingDocumentViewObject, Common.Domain.Entities.Ctc.UnloadingRemarks.ICtcUnloadingRemarksSupportingDocument>(
                ActualSupportingDocuments, WrappedEntity?.SupportingDocuments);

            this.SetupSubordinateList<CtcDocumentViewObject, ICtcDocument>(
                ActualTransportDocuments, WrappedEntity?.TransportDocuments);

            this.SetupSubordinateList<CtcDocumentViewObject, ICtcDocument>(
                ActualAdditionalReferences, WrappedEntity?.AdditionalReference);
        }

        private void SetupExpectedSubordinateLists()
        {
            this.SetupSubordinateList<CtcPackagesViewObject, ICtcPackaging>(
                ExpectedPackages, CtcArrivedDeclarationItemWrappedEntity?.PackagesAndMarks);

            this.SetupSubordinateList<CtcSupportingDocumentViewObject, ICtcSupportingDocument>(
                ExpectedSupportingDocuments, CtcArrivedDeclarationItemWrappedEntity?.SupportingDocuments);

            this.SetupSubordinateList<CtcDocumentViewObject, ICtcDocument>(
                ExpectedTransportDocuments, CtcArrivedDeclarationItemWrappedEntity?.TransportDocuments);

            this.SetupSubordinateList<CtcDocumentViewObject, ICtcDocument>(
                ExpectedAdditionalReferences, CtcArrivedDeclarationItemWrappedEntity?.AdditionalReferences);
        }

        /// <summary>
        /// Appends one wrapping view object per domain child in SequenceNumber order. It does not
        /// clear the target first, so a second call on the same list would duplicate rows. For
        /// example, children with sequence numbers 3, 1, 2 are added as the rows for 1, 2, 3.
        /// </summary>
        private void SetupSubordinateList<TViewObject, TDomainObject>(
            IList<TViewObject> listToPopulate,
            IList<TDomainObject> domainBackingList)
            where TViewObject : class, IEntityListViewObject<TDomainObject>, new()
            where TDomainObject : ISequoiaEntity
        {
            // Null and empty collections are both treated as nothing to show.
            if (domainBackingList == null || !domainBackingList.Any())
                return;

            // System.Linq.Dynamic.Core resolves the property name from the string at runtime, so
            // TDomainObject's concrete type must have a SequenceNumber property or the ordering
            // throws.
            var orderedDomainEntities = domainBackingList.AsQueryable().OrderBy("SequenceNumber");

            foreach (var domainEntity in orderedDomainEntities)
            {
                // The new() constraint lets each row be created first and then bound to its entity
                // through WrapEntity.
                var viewObject = new TViewObject();
                viewObject.WrapEntity(domainEntity);
                listToPopulate.Add(viewObject);
            }
        }

        /// <summary>
        /// IsDirty is set before the event is raised, so handlers already see the object as dirty.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            IsDirty = true;
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Cleans only the actual lists, since the expected side is never edited into blank rows
        /// here. It reads WrappedEntity without a null check, so it needs a non-null WrappedEntity.
        /// The casts succeed because BindingList&lt;T&gt; implements IList&lt;T&gt;.
        /// </summary>
        public void RemoveBlankRows()
        {
            RemoveBlankRows<CtcPackagesViewObject, ICtcPackaging>(
                (IList<CtcPackagesViewObject>) ActualPackages, WrappedEntity.PackagesAndMarks);

            RemoveBlankRows<CtcUnloadingRemarksSupportingDocumentViewObject, Common.Domain.Entities.Ctc.UnloadingRemarks.ICtcUnloadingRemarksSupportingDocument>(
                (IList<CtcUnloadingRemarksSupportingDocumentViewObject>) ActualSupportingDocuments, WrappedEntity.SupportingDocuments);

            RemoveBlankRows<CtcDocumentViewObject, ICtcDocument>(
                (IList<CtcDocumentViewObject>) ActualTransportDocuments, WrappedEntity.TransportDocuments);

            RemoveBlankRows<CtcDocumentViewObject, ICtcDocument>(
                (IList<CtcDocumentViewObject>) ActualAdditionalReferences, WrappedEntity.AdditionalReference);
        }

        /// <summary>
        /// Keeps each view list and its domain collection in step by removing every blank row from
        /// both. For example, rows [A, blank B, C, blank D] become [A, C], and the entities wrapped
        /// by B and D leave the domain list.
        /// </summary>
        private void RemoveBlankRows<TViewObject, TDomainObject>(
            IList<TViewObject> listToFinalise,
            IList<TDomainObject> domainBackingList)
            where TViewObject : class, IEntityListViewObject<TDomainObject>, new()
            where TDomainObject : ISequoiaEntity
        {
            // The blank rows are copied into an array first, because removing items from the list
            // while enumerating it directly would throw InvalidOperationException.
            var blankViewObjects = listToFinalise
                .Where(x => x.IsEmpty)
                .ToArray();

            // Skips the loop when there is nothing to remove.
            if (!blankViewObjects.Any())
                return;

            foreach (var blankViewObject in blankViewObjects)
            {
                // Remove from the VO list
                listToFinalise.Remove(blankViewObject);
                // Remove the backing doman object from the wrapped IEnumerable
                domainBackingList.Remove(blankViewObject.WrappedEntity);
            }
        }

        /// <summary>
        /// Raised by OnPropertyChanged with the changed property's name as it is written in each
        /// setter.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
    }
}
