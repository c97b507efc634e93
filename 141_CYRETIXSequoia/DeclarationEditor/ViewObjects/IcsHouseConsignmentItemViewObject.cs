/*
 * Wraps one house consignment item for editing and mirrors its seven child collections as
 * BindingLists of row view objects that share the domain children. The constructor fills each list
 * from the entity, then hooks every list's ListChanged. From then on, any list change or scalar
 * property edit goes through OnPropertyChanged, which sets IsDirty and notifies listeners.
 * AddSubordinate and RemoveSubordinate pick the matching pair of lists from the runtime type and
 * keep the binding list and the domain list in step. RemoveBlankRows prunes rows whose IsEmpty is
 * true from both.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

using CYRETIX.Sequoia.Common.AopPatterns.Common;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Ics;

namespace CYRETIX.Sequoia.Client.Ics.DeclarationEditor.ViewObjects
{
    /// <summary>
    ///     A view object that wraps the domain object aspects of the House Consignment Item attributes and references.
    /// </summary>
    public class IcsHouseConsignmentItemViewObject : INotifyPropertyChanged, IHasDirtyData
    {
        #region Properties

        /// <summary>
        /// The child binding lists are built only in the constructor, from the entity passed there.
        /// Assigning a different entity here leaves those lists wrapping the earlier entity's
        /// children.
        /// </summary>
        public IIcsHouseConsignmentItem WrappedEntity { get; set; }

        /// <summary>
        /// OnPropertyChanged sets this to true on every notification. Nothing in this class sets it
        /// back to false.
        /// </summary>
        public bool IsDirty { get; set; }

        public BindingList<IcsDeclarationPackageViewObject> Packages { get; } = new BindingList<IcsDeclarationPackageViewObject>();

        /// <summary>
        /// Rows with a null Number are skipped. For example, numbers 3, null and 2 give 5, and an
        /// empty list gives 0. No change notification is raised under this name; list edits surface
        /// only as "BindingList".
        /// </summary>
        public int PackageCount => Packages.Where(y => y.Number != null).Sum(z => z.Number.Value);

        public int GoodsItemNumber
        {
            get { return WrappedEntity.GoodsItemNumber; }
            set
            {
                WrappedEntity.GoodsItemNumber = value;
                OnPropertyChanged("GoodsItemNumber");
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

        public decimal? GrossMass
        {
            get { return WrappedEntity.GrossMass; }
            set
            {
                WrappedEntity.GrossMass = value;
                OnPropertyChanged("GrossMass");
            }
        }

        public string DescriptionOfGoods
        {
            get { return WrappedEntity.DescriptionOfGoods; }
            set
            {
                WrappedEntity.DescriptionOfGoods = value;
                OnPropertyChanged("DescriptionOfGoods");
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

        public BindingList<IcsDeclarationHouseItemSupportingDocumentsViewObject> SupportingDocuments { get; } =
            new BindingList<IcsDeclarationHouseItemSupportingDocumentsViewObject>();

        public BindingList<IcsDeclarationHouseItemAdditionalInformationViewObject> AdditionalInformation { get; } =
            new BindingList<IcsDeclarationHouseItemAdditionalInformationViewObject>();

        public BindingList<IcsDeclarationHouseItemAdditionalSupplyChainActorsViewObject> AdditionalSupplyChainActors { get; } =
            new BindingList<IcsDeclarationHouseItemAdditionalSupplyChainActorsViewObject>();

        public BindingList<IcsDeclarationHouseItemDangerousGoodsViewObject> DangerousGoods { get; } =
            new BindingList<IcsDeclarationHouseItemDangerousGoodsViewObject>();

        public BindingList<IcsDeclarationHouseItemPassiveBorderTransportMeansObject> PassiveBorderTransportMeans { get; } =
            new BindingList<IcsDeclarationHouseItemPassiveBorderTransportMeansObject>();

        public BindingList<IcsDeclarationHouseItemTransportEquipmentViewObject> TransportEquipment { get; } =
            new BindingList<IcsDeclarationHouseItemTransportEquipmentViewObject>();

        #endregion

        #region Constructor

        /// <summary>
        /// The lists are populated before BindPropertyChangedEvents runs, so the initial load
        /// raises no notifications and leaves IsDirty false.
        /// </summary>
        public IcsHouseConsignmentItemViewObject(IIcsHouseConsignmentItem wrappedEntity)
        {
            WrappedEntity = wrappedEntity;

            //Setup editable collections
            SetupSubordinateList(this.Packages, this.WrappedEntity.Packages);
            SetupSubordinateList(this.SupportingDocuments, this.WrappedEntity.SupportingDocuments);
            SetupSubordinateList(this.TransportEquipment, this.WrappedEntity.TransportEquipment);
            SetupSubordinateList(this.AdditionalInformation, this.WrappedEntity.AdditionalInformation);
            SetupSubordinateList(this.AdditionalSupplyChainActors, this.WrappedEntity.AdditionalSupplyChainActors);
            SetupSubordinateList(this.DangerousGoods, this.WrappedEntity.DangerousGoods);
            SetupSubordinateList(this.PassiveBorderTransportMeans, this.WrappedEntity.PassiveBorderTransportMeans);

            //Bind Grid change events
            BindPropertyChangedEvents();
        }

        /// <summary>
        /// Creates one row per domain child in the domain list's order, using the parameterless
        /// constructor followed by WrapEntity. Each row holds the domain object itself, so edits
        /// made through a row change the entity directly. A null or empty domain list leaves the
        /// binding list untouched.
        /// </summary>
        private void SetupSubordinateList<TViewObject, TDomainObject>(IList<TViewObject> listToPopulate, IList<TDomainObject> domainBackingList)
            where TViewObject : class, Infrastructure.Lists.IEntityListViewObject<TDomainObject>, new()
            where TDomainObject : ISequoiaEntity
        {
            if (domainBackingList == null || domainBackingList.Any() == false)
                return;

            foreach (var domainObject in domainBackingList)
            {
                var newInstance = new TViewObject();
                newInstance.WrapEntity(domainObject);
                listToPopulate.Add(newInstance);
            }
        }

        /// <summary>
        /// Removing a handler that is not attached has no effect, so this is harmless on first use.
        /// </summary>
        private void UnbindPropertyChangedEvents()
        {
            Packages.ListChanged -= OnListChanged;
            SupportingDocuments.ListChanged -= OnListChanged;
            TransportEquipment.ListChanged -= OnListChanged;
            AdditionalInformation.ListChanged -= OnListChanged;
            AdditionalSupplyChainActors.ListChanged -= OnListChanged;
            DangerousGoods.ListChanged -= OnListChanged;
            PassiveBorderTransportMeans.ListChanged -= OnListChanged;
        }

        private void BindPropertyChangedEvents()
        {
            // Detaching first ensures that a repeat call leaves each list with a single
            // OnListChanged subscription rather than two.
            UnbindPropertyChangedEvents();
            Packages.ListChanged += OnListChanged;
            SupportingDocuments.ListChanged += OnListChanged;
            TransportEquipment.ListChanged += OnListChanged;
            AdditionalInformation.ListChanged += OnListChanged;
            AdditionalSupplyChainActors.ListChanged += OnListChanged;
            DangerousGoods.ListChanged += OnListChanged;
            PassiveBorderTransportMeans.ListChanged += OnListChanged;
        }

        /// <summary>
        /// Every kind of change in any of the seven lists is reported under the one name
        /// "BindingList", so listeners cannot tell which list changed. Each report also marks the
        /// item dirty.
        /// </summary>
        private void OnListChanged(object sender, ListChangedEventArgs e)
        {
            OnPropertyChanged("BindingList");
        }

        #endregion

        #region Event related
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        ///     Standard 'implementation' for the INotifyPropertyChanged interface
        /// </summary>
        /// <param name="propertyName">The name of the property that 'changed' that we wish to raise event notifications to listeners for</param>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            // IsDirty is set before the event is raised, even when there are no subscribers, so
            // handlers already see it as true.
            IsDirty = true;

            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion

        #region Family related
        /// <summary>
        /// Each row removed raises ListChanged on its binding list, so any pruning leaves IsDirty
        /// true. Lists with no blank rows are left alone.
        /// </summary>
        public void RemoveBlankRows()
        {
            RemoveBlankRows(Packages, WrappedEntity.Packages);
            RemoveBlankRows(SupportingDocuments, WrappedEntity.SupportingDocuments);
            RemoveBlankRows(AdditionalInformation, WrappedEntity.AdditionalInformation);
            RemoveBlankRows(AdditionalSupplyChainActors, WrappedEntity.AdditionalSupplyChainActors);
            RemoveBlankRows(DangerousGoods, WrappedEntity.DangerousGoods);
            RemoveBlankRows(PassiveBorderTransportMeans, WrappedEntity.PassiveBorderTransportMeans);
            RemoveBlankRows(TransportEquipment, WrappedEntity.TransportEquipment);
        }

        private void RemoveBlankRows<TViewObject, TDomainObject>(IList<TViewObject> listToFinalise, IList<TDomainObject> domainBackingList)
            where TViewObject : class, Infrastructure.Lists.IEntityListViewObject<TDomainObject>, new()
            where TDomainObject : ISequoiaEntity
        {
            // The blank rows are copied to an array first, because removing items from the list
            // while a query over it is still being enumerated would throw.
            var itemsToRemove = listToFinalise.Where(x => x.IsEmpty).ToArray();
            if (itemsToRemove.Any() == false)
                return;

            foreach (var vo in itemsToRemove)
            {
                listToFinalise.Remove(vo);
                // The domain entry is located through the domain list's own Remove, using the
                // entity the row wraps.
                domainBackingList.Remove(vo.WrappedEntity);
            }
        }

        /// <summary>
        /// The list is chosen from the runtime interface of the entity, tested in this order:
        /// package, supporting document, transport equipment, additional information, supply chain
        /// actor, dangerous goods, passive border transport means. The first match wins. The inner
        /// call infers the row type from the list. If the caller's TViewObject differs from that
        /// row type, the `as` cast returns null, even though the entity has already been added.
        /// </summary>
        internal TViewObject AddSubordinate<TViewObject, TDomain>(TDomain subordinate)
            where TViewObject : class, Infrastructure.Lists.IEntityListViewObject<TDomain>, new()
            where TDomain : ISequoiaEntity
        {
            var subordinateAsPackage = subordinate as IIcsPackage;
            if (subordinateAsPackage != null)
                return
                    AddSubordinate(subordinateAsPackage, this.Packages, this.WrappedEntity.Packages) as TViewObject;
            var subordinateAsSupportingDocument = subordinate as IIcsSupportingDocument;
            if (subordinateAsSupportingDocument != null)
                return
                    AddSubordinate(subordinateAsSupportingDocument, this.SupportingDocuments,
                        this.WrappedEntity.SupportingDocuments) as TViewObject;
            var subordinateAsTransportEquipment = subordinate as IIcsTransportEquipment;
            if (subordinateAsTransportEquipment != null)
                return
                    AddSubordinate(subordinateAsTransportEquipment, this.TransportEquipment,
                        this.WrappedEntity.TransportEquipment) as TViewObject;
            var subordinateAsAdditionalInformation = subordinate as IIcsAdditionalInformation;
            if (subordinateAsAdditionalInformation != null)
                return
                    AddSubordinate(subordinateAsAdditionalInformation, this.AdditionalInformation,
                        this.WrappedEntity.AdditionalInformation) as TViewObject;
            var subordinateAsSupplyChainActor = subordinate as IIcsAdditionalSupplyChainActor;
            if (subordinateAsSupplyChainActor != null)
                return
                    AddSubordinate(subordinateAsSupplyChainActor, this.AdditionalSupplyChainActors,
                        this.WrappedEntity.AdditionalSupplyChainActors) as TViewObject;
            var subordinateAsDangerousGoods = subordinate as IIcsDangerousGoods;
            if (subordinateAsDangerousGoods != null)
                return
                    AddSubordinate(subordinateAsDangerousGoods, this.DangerousGoods, this.WrappedEntity.DangerousGoods) as TViewObject;
            var subordinateAsBorderTransportMeans = subordinate as IIcsPassiveBorderTransportMeans;
            if (subordinateAsBorderTransportMeans != null)
                return
                    AddSubordinate(subordinateAsBorderTransportMeans, this.PassiveBorderTransportMeans,
                        this.WrappedEntity.PassiveBorderTransportMeans) as TViewObject;

            // Reached when the entity matches none of the seven interfaces. A null subordinate
            // also gets here, since every `as` test fails, and GetType then throws
            // NullReferenceException instead.
            throw new ArgumentException(
                $"Unexpected type of [{subordinate.GetType()}] being added to ICS declaration house item view object");
        }

        private TSubordinateViewObject AddSubordinate<TSubordinateViewObject, TDomain>(TDomain sequoiaEntity,
            BindingList<TSubordinateViewObject> listToAddTo, IList<TDomain> domainList)
            where TSubordinateViewObject : class, Infrastructure.Lists.IEntityListViewObject<TDomain>, new()
            where TDomain : ISequoiaEntity
        {
            var subordinateViewObject = new TSubordinateViewObject();
            subordinateViewObject.WrapEntity(sequoiaEntity);

            // The new row's Order is one more than the highest existing Order, and gaps are not
            // refilled. For example, existing orders 1, 2 and 5 give 6, and an empty list gives 0
            // + 1 = 1.
            subordinateViewObject.Order = listToAddTo.Select(x => x.Order).DefaultIfEmpty(0).Max() + 1;

            // The domain list is updated before the binding list. By the time the binding list's
            // ListChanged reaches listeners (and sets IsDirty), the entity is already part of the
            // domain item.
            domainList.Add(sequoiaEntity);
            listToAddTo.Add(subordinateViewObject);

            return subordinateViewObject;
        }

        /// <summary>
        /// Dispatch compares exact runtime types, so a subclass of one of these row types falls
        /// through to the ArgumentException. TDomain appears only in a constraint, so callers must
        /// supply both type arguments explicitly.
        /// </summary>
        internal void RemoveSubordinate<TViewObject, TDomain>(TViewObject viewObjectToRemove)
            where TViewObject : class, Infrastructure.Lists.IEntityListViewObject<TDomain>
            where TDomain : ISequoiaEntity
        {
            if (viewObjectToRemove.GetType() == typeof (IcsDeclarationPackageViewObject))
                RemoveSubordinate(viewObjectToRemove as IcsDeclarationPackageViewObject, this.Packages,
                    this.WrappedEntity.Packages);
            else if (viewObjectToRemove.GetType() == typeof (IcsDeclarationHouseItemSupportingDocumentsViewObject))
                RemoveSubordinate(viewObjectToRemove as IcsDeclarationHouseItemSupportingDocumentsViewObject,
                    this.SupportingDocuments, this.WrappedEntity.SupportingDocuments);
            else if (viewObjectToRemove.GetType() == typeof (IcsDeclarationHouseItemTransportEquipmentViewObject))
                RemoveSubordinate(viewObjectToRemove as IcsDeclarationHouseItemTransportEquipmentViewObject, this.TransportEquipment,
                    this.WrappedEntity.TransportEquipment);
            else if (viewObjectToRemove.GetType() == typeof (IcsDeclarationHouseItemAdditionalInformationViewObject))
                RemoveSubordinate(viewObjectToRemove as IcsDeclarationHouseItemAdditionalInformationViewObject, this.AdditionalInformation,
                    this.WrappedEntity.AdditionalInformation);
            else if (viewObjectToRemove.GetType() == typeof (IcsDeclarationHouseItemAdditionalSupplyChainActorsViewObject))
                RemoveSubordinate(viewObjectToRemove as IcsDeclarationHouseItemAdditionalSupplyChainActorsViewObject,
                    this.AdditionalSupplyChainActors, this.WrappedEntity.AdditionalSupplyChainActors);
            else if (viewObjectToRemove.GetType() == typeof (IcsDeclarationHouseItemDangerousGoodsViewObject))
                RemoveSubordinate(viewObjectToRemove as IcsDeclarationHouseItemDangerousGoodsViewObject, this.DangerousGoods,
                    this.WrappedEntity.DangerousGoods);
            else if (viewObjectToRemove.GetType() == typeof (IcsDeclarationHouseItemPassiveBorderTransportMeansObject))
                RemoveSubordinate(viewObjectToRemove as IcsDeclarationHouseItemPassiveBorderTransportMeansObject,
                    this.PassiveBorderTransportMeans, this.WrappedEntity.PassiveBorderTransportMeans);
            else
                throw new ArgumentException($"Unexpected type of [{viewObjectToRemove.GetType()}] being added to ICS declaration house item view object");
        }

        private void RemoveSubordinate<TSubordinateViewObject, TDomain>(TSubordinateViewObject viewObject, BindingList<TSubordinateViewObject> bindingListToRemoveFrom,
            IList<TDomain> domainListToRemoveFrom)
            where TSubordinateViewObject : class, Infrastructure.Lists.IEntityListViewObject<TDomain>
            where TDomain : ISequoiaEntity
        {
            // The domain entry is removed first, so the ListChanged raised by the binding-list
            // removal is seen with both lists already in step. For standard list types, a row or
            // entity that is not present is simply left out, with no error.
            domainListToRemoveFrom.Remove(viewObject.WrappedEntity);
            bindingListToRemoveFrom.Remove(viewObject);
        }
        #endregion

    }
}
