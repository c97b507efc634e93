/*
 * Adapts one safety and security declaration item for data binding. Scalar properties read and
 * write straight through to the wrapped domain item and raise PropertyChanged. The constructor
 * wraps the item's three parties and four child collections in view objects. The child collections
 * are mirrored as BindingLists that must stay in step with the domain lists, so AddSubordinate and
 * RemoveBlankRows each update both sides. Events from the parties and lists are subscribed after
 * the lists are filled; they mark the item dirty and are passed on to this object's listeners.
 */
namespace CYRETIX.Sequoia.Client.Customs.CDS.SafetyAndSecurity.ViewObjects
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;

    using CYRETIX.Sequoia.Client.Infrastructure.Lists;
    using CYRETIX.Sequoia.Common.Domain.Entities;
    using CYRETIX.Sequoia.Common.Domain.Entities.Cds.SafetyAndSecurity;

    /// <summary>
    /// Holds no values of its own beyond the four view lists, the three party wrappers and the
    /// dirty flag. Assigning a new WrappedEntity after construction changes what the scalar
    /// properties read, but the lists and parties still wrap the earlier item's children.
    /// </summary>
    public class SafetyAndSecurityDeclarationItemViewObject : INotifyPropertyChanged
    {
        #region Properties

        /// <summary>
        /// The domain object which this object wraps.
        /// </summary>
        public ISafetyAndSecurityDeclarationItem WrappedEntity { get; set; }

        /// <summary>
        /// View-side mirrors of the domain item's child lists, one wrapped entity per entry; adds
        /// and removals must reach both this list and the matching WrappedEntity list to keep them
        /// aligned.
        /// </summary>
        public BindingList<SafetyAndSecurityProducedDocumentViewObject> ProducedDocuments { get; } = new BindingList<SafetyAndSecurityProducedDocumentViewObject>();

        public BindingList<SafetyAndSecurityPackageViewObject> Packages { get; } = new BindingList<SafetyAndSecurityPackageViewObject>();

        public BindingList<SafetyAndSecuritySpecialMentionViewObject> SpecialMentions { get; } = new BindingList<SafetyAndSecuritySpecialMentionViewObject>();

        public BindingList<SafetyAndSecurityContainerViewObject> Containers { get; } = new BindingList<SafetyAndSecurityContainerViewObject>();

        /// <summary>
        /// Like each scalar property below, this needs a non-null WrappedEntity, and its setter
        /// raises PropertyChanged but does not set IsDirty.
        /// </summary>
        public string GoodsDescription
        {
            get
            {
                return WrappedEntity.GoodsDescription;
            }
            set
            {
                WrappedEntity.GoodsDescription = value;
                OnPropertyChanged("GoodsDescription");
            }
        }

        public string CommodityCode
        {
            get
            {
                return WrappedEntity.CommodityCode;
            }
            set
            {
                WrappedEntity.CommodityCode = value;
                OnPropertyChanged("CommodityCode");
            }
        }

        public string TransportChargesMethodOfPayment
        {
            get
            {
                return WrappedEntity.TransportChargesMethodOfPayment;
            }
            set
            {
                WrappedEntity.TransportChargesMethodOfPayment = value;
                OnPropertyChanged("TransportChargesMethodOfPayment");
            }
        }

        public decimal? GrossMass
        {
            get
            {
                return WrappedEntity.GrossMass;
            }
            set
            {
                WrappedEntity.GrossMass = value;
                OnPropertyChanged("GrossMass");
            }
        }

        public string DangerousGoodsCode
        {
            get
            {
                return WrappedEntity.DangerousGoodsCode;
            }
            set
            {
                WrappedEntity.DangerousGoodsCode = value;
                OnPropertyChanged("DangerousGoodsCode");
            }
        }

        public string PlaceOfUnloading
        {
            get
            {
                return WrappedEntity.PlaceOfUnloading;
            }
            set
            {
                WrappedEntity.PlaceOfUnloading = value;
                OnPropertyChanged("PlaceOfUnloading");
            }
        }

        public string PlaceOfLoading
        {
            get
            {
                return WrappedEntity.PlaceOfLoading;
            }
            set
            {
                WrappedEntity.PlaceOfLoading = value;
                OnPropertyChanged("PlaceOfLoading");
            }
        }

        public string CommercialReferenceNumber
        {
            get
            {
                return WrappedEntity.CommercialReferenceNumber;
            }
            set
            {
                WrappedEntity.CommercialReferenceNumber = value;
                OnPropertyChanged("CommercialReferenceNumber");
            }
        }

        /// <summary>
        /// There will be a separate consignor for each item of a multi-lined declaration.
        /// </summary>
        public SafetyAndSecurityDeclarationPartyViewObject Consignor { get; private set; }

        /// <summary>
        /// There will be a separate consignee for each item of a multi-lined declaration.
        /// </summary>
        public SafetyAndSecurityDeclarationPartyViewObject Consignee { get; private set; }

        /// <summary>
        /// There will be a separate notify party for each item of a multi-lined declaration.
        /// </summary>
        public SafetyAndSecurityDeclarationPartyViewObject NotifyParty { get; private set; }

        public int ItemNumber
        {
            get { return WrappedEntity.ItemNumber; }
            set
            {
                WrappedEntity.ItemNumber = value;
                OnPropertyChanged("ItemNumber");
            }
        }

        /// <summary>
        /// Set to true by any party property change or child list change; nothing in this class
        /// sets it back to false.
        /// </summary>
        public bool IsDirty { get; set; }

        #endregion

        #region Constructors

        /// <summary>
        /// Parties and lists are filled before events are bound, so the initial population is not
        /// handled as a list change and a new item starts with IsDirty false.
        /// </summary>
        public SafetyAndSecurityDeclarationItemViewObject(ISafetyAndSecurityDeclarationItem newItem)
        {
            WrappedEntity = newItem;

            InitialiseDeclarationParties();

            SetupSubordinateList<SafetyAndSecurityProducedDocumentViewObject, ISafetyAndSecurityDocument>(ProducedDocuments, WrappedEntity.ProducedDocuments);
            SetupSubordinateList<SafetyAndSecurityPackageViewObject, ISafetyAndSecurityPackage>(Packages, WrappedEntity.Packages);
            SetupSubordinateList<SafetyAndSecuritySpecialMentionViewObject, ISafetyAndSecuritySpecialMention>(SpecialMentions, WrappedEntity.SpecialMentions);
            SetupSubordinateList<SafetyAndSecurityContainerViewObject, ISafetyAndSecurityContainer>(Containers, WrappedEntity.Containers);

            BindPropertyChangedEvents();
        }

        /// <summary>
        /// Wraps each existing domain entity in a new view object and appends it in the same order,
        /// without touching the domain list; a null domain list leaves the view list empty.
        /// </summary>
        private void SetupSubordinateList<TViewObject, TDomainObject>(IList<TViewObject> listToPopulate, IList<TDomainObject> domainBackingList)
            where TViewObject : class, IEntityListViewObject<TDomainObject>, new()
            where TDomainObject : ISequoiaEntity
        {
            // Nothing to do if the backing list is null
            if (domainBackingList == null)
            {
                return;
            }

            foreach (var entity in domainBackingList)
            {
                var viewObject = new TViewObject();
                viewObject.WrapEntity(entity);

                listToPopulate.Add(viewObject);
            }
        }

        #endregion

        /// <summary>
        /// Each party is wrapped even when the domain party is null, because the party view
        /// object's getters handle a null party; this keeps the three properties non-null for the
        /// event binding that follows.
        /// </summary>
        private void InitialiseDeclarationParties()
        {
            // Wrap the Declaration Parties in the relevant View Objects
            Consignor = new SafetyAndSecurityDeclarationPartyViewObject(WrappedEntity.Consignor);
            Consignee = new SafetyAndSecurityDeclarationPartyViewObject(WrappedEntity.Consignee);
            NotifyParty = new SafetyAndSecurityDeclarationPartyViewObject(WrappedEntity.NotifyParty);
        }

        private void UnBindPropertyChangedEvents()
        {
            Consignor.PropertyChanged -= OnChildPropertyChanged;
            Consignee.PropertyChanged -= OnChildPropertyChanged;
            NotifyParty.PropertyChanged -= OnChildPropertyChanged;
            ProducedDocuments.ListChanged -= OnListChanged;
            Packages.ListChanged -= OnListChanged;
            SpecialMentions.ListChanged -= OnListChanged;
            Containers.ListChanged -= OnListChanged;
        }

        private void BindPropertyChangedEvents()
        {
            // Unsubscribing first means a repeated call leaves one subscription per source instead
            // of stacking handlers that would fire twice.
            UnBindPropertyChangedEvents();

            Consignor.PropertyChanged += OnChildPropertyChanged;
            Consignee.PropertyChanged += OnChildPropertyChanged;
            NotifyParty.PropertyChanged += OnChildPropertyChanged;
            ProducedDocuments.ListChanged += OnListChanged;
            Packages.ListChanged += OnListChanged;
            SpecialMentions.ListChanged += OnListChanged;
            Containers.ListChanged += OnListChanged;
        }

        #region Viewobject Management
        /// <summary>
        /// Adds a new view object to the goods items view object container
        /// </summary>
        /// <typeparam name="TViewObject">The type of view object to contain</typeparam>
        /// <typeparam name="TDomain">The type of domain object which the view object wraps</typeparam>
        /// <param name="subordinate">The entity to wrap</param>
        /// <returns>The new viewobject containing the subordinate entity</returns>
        internal TViewObject AddSubordinate<TViewObject, TDomain>(TDomain subordinate)
            where TViewObject : class, IEntityListViewObject<TDomain>, new()
            where TDomain : ISequoiaEntity
        {
	        // Picks the view list and domain list from the entity's runtime type. The result is
	        // cast with as, so if the caller's TViewObject is not the concrete view type for that
	        // entity, the entity is still added but null is returned.
	        switch (subordinate)
	        {
		        case ISafetyAndSecurityDocument document:
			        return AddSubordinate<SafetyAndSecurityProducedDocumentViewObject, ISafetyAndSecurityDocument>(document, ProducedDocuments, WrappedEntity.ProducedDocuments) as TViewObject;

				case ISafetyAndSecurityPackage package:
			        return AddSubordinate<SafetyAndSecurityPackageViewObject, ISafetyAndSecurityPackage>(package, Packages, WrappedEntity.Packages) as TViewObject;

				case ISafetyAndSecuritySpecialMention specialMention:
			        return AddSubordinate<SafetyAndSecuritySpecialMentionViewObject, ISafetyAndSecuritySpecialMention>(specialMention, SpecialMentions, WrappedEntity.SpecialMentions) as TViewObject;

				case ISafetyAndSecurityContainer container:
			        return AddSubordinate<SafetyAndSecurityContainerViewObject, ISafetyAndSecurityContainer>(container, Containers, WrappedEntity.Containers) as TViewObject;

				default:
			        // Any other entity type is rejected before anything is added to either list.
			        throw new ArgumentException($"Unexpected type of [{subordinate.GetType()}] being added to CDS declaration item view object");
	        }
        }

        /// <summary>
        /// Wraps the entity, gives it the next Order, then adds it to the domain list before the
        /// view list, so listeners reacting to ListChanged already find it in the domain list.
        /// Order is one more than the highest Order in the view list, and an empty list gives 1:
        /// existing orders 1, 2 and 5 give 6, not 4.
        /// </summary>
        private TSubordinateViewObject AddSubordinate<TSubordinateViewObject, TDomain>(
           TDomain sequoiaEntity,
           BindingList<TSubordinateViewObject> listToAddTo,
           IList<TDomain> domainList)
           where TSubordinateViewObject : class, IEntityListViewObject<TDomain>, new()
           where TDomain : ISequoiaEntity
        {
            // Wrap the domain entity passed-in
            var viewObject = new TSubordinateViewObject();

            viewObject.WrapEntity(sequoiaEntity);

            //Increment the order to be assigned to the new entity by 1
            viewObject.Order = listToAddTo.Select(x => x.Order).DefaultIfEmpty(0).Max() + 1;

            //Add the domain entity to the backing list
            domainList.Add(sequoiaEntity);

            //Add the view object containing the domain object to the relevant view object list bound to the view
            listToAddTo.Add(viewObject);

            return viewObject;
        }

        #endregion

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises PropertyChanged with this item as sender; copying the delegate first means a
        /// listener that unsubscribes between the check and the call cannot cause a null
        /// invocation.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            var handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Forwards a party's change with the party, not this item, as sender and with the party's
        /// property name, so listeners receive names such as City that are not properties of this
        /// class.
        /// </summary>
        private void OnChildPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            this.IsDirty = true;
            var handler = this.PropertyChanged;
            if (handler != null)
            {
                handler(sender, new PropertyChangedEventArgs(e.PropertyName));
            }
        }

        /// <summary>
        /// A change in any of the four lists, including changes made by AddSubordinate and
        /// RemoveBlankRows, is reported under the one name BindingList, so the event alone does not
        /// say which list changed.
        /// </summary>
        private void OnListChanged(object sender, ListChangedEventArgs e)
        {
            this.IsDirty = true;
            OnPropertyChanged("BindingList");
        }

        #region Public Methods

        /// <summary>
        /// Drops every child row whose view object reports IsEmpty from both the view and domain
        /// lists, leaving parties and scalar values alone; each removal raises ListChanged, so
        /// removing anything marks the item dirty.
        /// </summary>
        public void RemoveBlankRows()
        {
            RemoveBlankRows(Packages, WrappedEntity.Packages);
            RemoveBlankRows(Containers, WrappedEntity.Containers);
            RemoveBlankRows(ProducedDocuments, WrappedEntity.ProducedDocuments);
            RemoveBlankRows(SpecialMentions, WrappedEntity.SpecialMentions);
        }

        private void RemoveBlankRows<TViewObject, TDomainObject>(IList<TViewObject> listToFinalise, IList<TDomainObject> domainBackingList)
            where TViewObject : class, IEntityListViewObject<TDomainObject>, new()
            where TDomainObject : ISequoiaEntity
        {
            // Empty rows are copied to an array first because removing from the list while the
            // Where query is still enumerating it would break the enumeration.
            var emptyViewObjects = listToFinalise.Where(x => x.IsEmpty).ToArray();

            if (!emptyViewObjects.Any())
            {
                return;
            }

            foreach (var emptyViewObject in emptyViewObjects)
            {
                listToFinalise.Remove(emptyViewObject);
                // Removes the domain entity that this view object wraps, so the domain list
                // shrinks in step with the view list.
                domainBackingList.Remove(emptyViewObject.WrappedEntity);
            }
        }

        #endregion Public Methods
    }
}
