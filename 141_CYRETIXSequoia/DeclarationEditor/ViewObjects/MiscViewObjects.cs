/*
 * Adapters let the declaration editor's lists show and edit domain entities. Each wrapper class
 * holds one entity and passes every read and write straight through to it, raising PropertyChanged
 * after each write so that bound views refresh. WrapEntity must be called before any property or
 * IsEmpty is read, because every accessor dereferences WrappedEntity. IsEmpty reports whether a
 * row holds any user data, and Order is stored here but never read by these classes.
 * ReEntryIndicatorViewObject stands apart as a plain code and description pair formatted for
 * display.
 */
using System;
using System.ComponentModel;
using CYRETIX.Sequoia.Client.Infrastructure.Lists;
using CYRETIX.Sequoia.Common.Domain.Entities.Ics;
using CYRETIX.Sequoia.Common.Domain.Entities;

namespace CYRETIX.Sequoia.Client.Ics.DeclarationEditor.ViewObjects
{
    /// <summary>
    /// Immutable in spirit but not in fact: Code and Description have public setters yet raise no
    /// change notification, so a bound control does not see later edits.
    /// </summary>
    public class ReEntryIndicatorViewObject
    {
        public int Code { get; set; }
        public string Description { get; set; }
        
        /// <summary>
        /// Built on every read; for example Code 3 and Description "Abc" give "3 - Abc", and a null
        /// Description gives "3 - " because String.Format writes null as empty text.
        /// </summary>
        public string ReEntryIndicatorDisplayValue { get { return String.Format("{0} - {1}", Code, Description); } }

        public ReEntryIndicatorViewObject(int code, string description)
        {
            Code = code;
            Description = description;
        }

        /// <summary>
        /// Returns the same combined text so that controls which display items through ToString
        /// show the code and description together.
        /// </summary>
        public override string ToString()
        {
            return ReEntryIndicatorDisplayValue;
        }
    }

    #region CarrierConsignment

    /// <summary>
    /// View object for Dangerous goods for house item
    /// </summary>
    public class IcsDeclarationHouseItemDangerousGoodsViewObject : IEntityListViewObject<IIcsDangerousGoods>, INotifyPropertyChanged
    {
        /// <summary>
        /// Null until WrapEntity runs; every property below reads or writes through it, so touching
        /// one before wrapping throws NullReferenceException.
        /// </summary>
        public IIcsDangerousGoods WrappedEntity { get; private set; }

        public int Order { get; set; }

        public bool IsEmpty
        {
            // Only UnNumber decides emptiness for this row type; both null and "" count as empty.
            get { return string.IsNullOrEmpty(WrappedEntity.UnNumber); }
        }

        public string UnNumber
        {
            get
            {
                return WrappedEntity.UnNumber;
            }
            set
            {
                // The entity is updated before the event fires, so handlers that read UnNumber see
                // the new value; there is no equality check, so setting the same value still
                // raises the event.
                WrappedEntity.UnNumber = value;
                OnPropertyChanged("UnNumber");
            }
        }


        /// <summary>
        /// The null check skips raising when nothing has subscribed; being virtual, a subclass can
        /// intercept every notification.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Replaces the wrapped entity without raising PropertyChanged, so views already bound to
        /// this object are not told that all values changed.
        /// </summary>
        public void WrapEntity(IIcsDangerousGoods domainObjectToWrap)
        {
            WrappedEntity = domainObjectToWrap;
        }

        public event PropertyChangedEventHandler PropertyChanged;
    }

    /// <summary>
    /// View object for Additional supply chain actors for house
    /// </summary>
    public class IcsDeclarationHouseAdditionalSupplyChainActorsViewObject : IEntityListViewObject<IIcsAdditionalSupplyChainActor>, INotifyPropertyChanged
    {
        /// <summary>
        /// Same shape and behavior as the house item variant further down; only the list it serves
        /// differs.
        /// </summary>
        public IIcsAdditionalSupplyChainActor WrappedEntity { get; private set; }

        public int Order { get; set; }

        public bool IsEmpty
        {
            // True only when both fields are null or empty; for example Role "X" with a null
            // IdentificationNumber is not empty.
            get { return string.IsNullOrEmpty(Role) && string.IsNullOrEmpty(IdentificationNumber); }
        }

        public string Role
        {
            get
            {
                return WrappedEntity.Role;
            }
            set
            {
                WrappedEntity.Role = value;
                // The event name matches this wrapper's property, which here matches the entity's
                // property name as well.
                OnPropertyChanged("Role");
            }
        }

        public string IdentificationNumber
        {
            get
            {
                return WrappedEntity.IdentificationNumber;
            }
            set
            {
                WrappedEntity.IdentificationNumber = value;
                OnPropertyChanged("IdentificationNumber");
            }
        }

        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        public void WrapEntity(IIcsAdditionalSupplyChainActor domainObjectToWrap)
        {
            WrappedEntity = domainObjectToWrap;
        }

        public event PropertyChangedEventHandler PropertyChanged;
    }
    /// <summary>
    /// View object for Additional supply chain actors for house item
    /// </summary>
    public class IcsDeclarationHouseItemAdditionalSupplyChainActorsViewObject : IEntityListViewObject<IIcsAdditionalSupplyChainActor>, INotifyPropertyChanged
    {
        /// <summary>
        /// Mirrors the house variant above member for member, wrapping the same entity interface.
        /// </summary>
        public IIcsAdditionalSupplyChainActor WrappedEntity { get; private set; }

        public int Order { get; set; }

        public bool IsEmpty
        {
            // A row counts as filled as soon as either Role or IdentificationNumber has text.
            get { return string.IsNullOrEmpty(Role) && string.IsNullOrEmpty(IdentificationNumber); }
        }

        public string Role
        {
            get
            {
                return WrappedEntity.Role;
            }
            set
            {
                WrappedEntity.Role = value;
                OnPropertyChanged("Role");
            }
        }

        public string IdentificationNumber
        {
            get
            {
                return WrappedEntity.IdentificationNumber;
            }
            set
            {
                WrappedEntity.IdentificationNumber = value;
                OnPropertyChanged("IdentificationNumber");
            }
        }

        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        public void WrapEntity(IIcsAdditionalSupplyChainActor domainObjectToWrap)
        {
            WrappedEntity = domainObjectToWrap;
        }

        public event PropertyChangedEventHandler PropertyChanged;
    }

    /// <summary>
    /// Exposes the entity's TypeOfMeansOfTransport as Type and TypeOfIdentification as
    /// TypeIdentification, so bindings use the wrapper names, not the entity names.
    /// </summary>
    public class IcsDeclarationHouseItemPassiveBorderTransportMeansObject : IEntityListViewObject<IIcsPassiveBorderTransportMeans>, INotifyPropertyChanged
    {
        public IIcsPassiveBorderTransportMeans WrappedEntity { get; private set; }

        public int Order { get; set; }

        public bool IsEmpty
        {
            // All four fields must be unset for the row to be empty; TypeIdentification counts as
            // set for any value, including 0.
            get { return (String.IsNullOrEmpty(Type) && String.IsNullOrEmpty(IdentificationNumber) && TypeIdentification == null && String.IsNullOrEmpty(Nationality)); }
        }

        public string Type
        {
            get
            {
                return WrappedEntity.TypeOfMeansOfTransport;
            }
            set
            {
                WrappedEntity.TypeOfMeansOfTransport = value;
                // Raises "Type", the wrapper's name, rather than the entity's property name, which
                // is what bindings on this object listen for.
                OnPropertyChanged("Type");
            }
        }

        public string IdentificationNumber
        {
            get
            {
                return WrappedEntity.IdentificationNumber;
            }
            set
            {
                WrappedEntity.IdentificationNumber = value;
                OnPropertyChanged("IdentificationNumber");
            }
        }

        /// <summary>
        /// Nullable so that an unset value stays distinct from 0, which IsEmpty relies on.
        /// </summary>
        public int? TypeIdentification
        {
            get
            {
                return WrappedEntity.TypeOfIdentification;
            }
            set
            {
                WrappedEntity.TypeOfIdentification = value;
                // Notification uses the wrapper name "TypeIdentification", not the entity's
                // TypeOfIdentification.
                OnPropertyChanged("TypeIdentification");
            }
        }

        public string Nationality
        {
            get
            {
                return WrappedEntity.Nationality;
            }
            set
            {
                WrappedEntity.Nationality = value;
                OnPropertyChanged("Nationality");
            }
        }

        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        public void WrapEntity(IIcsPassiveBorderTransportMeans domainObjectToWrap)
        {
            WrappedEntity = domainObjectToWrap;
        }

        public event PropertyChangedEventHandler PropertyChanged;

    }

    /// <summary>
    /// View object for Passive border transport means for house
    /// </summary>
    public class IcsDeclarationHousePassiveBorderTransportMeansViewObject : IEntityListViewObject<IIcsPassiveBorderTransportMeans>, INotifyPropertyChanged
    {
        /// <summary>
        /// Identical in behavior to the house item passive border transport class above, including
        /// the renamed Type and TypeIdentification properties.
        /// </summary>
        public IIcsPassiveBorderTransportMeans WrappedEntity { get; private set; }

        public int Order { get; set; }

        public bool IsEmpty
        {
            // Same four-field test as the item variant: one filled field, or any
            // TypeIdentification value, makes the row non-empty.
            get { return (String.IsNullOrEmpty(Type) && String.IsNullOrEmpty(IdentificationNumber) && TypeIdentification == null && String.IsNullOrEmpty(Nationality)); }
        }

        public string Type
        {
            get
            {
                return WrappedEntity.TypeOfMeansOfTransport;
            }
            set
            {
                WrappedEntity.TypeOfMeansOfTransport = value;
                OnPropertyChanged("Type");
            }
        }

        public string IdentificationNumber
        {
            get
            {
                return WrappedEntity.IdentificationNumber;
            }
            set
            {
                WrappedEntity.IdentificationNumber = value;
                OnPropertyChanged("IdentificationNumber");
            }
        }

        public int? TypeIdentification
        {
            get
            {
                return WrappedEntity.TypeOfIdentification;
            }
            set
            {
                WrappedEntity.TypeOfIdentification = value;
                OnPropertyChanged("TypeIdentification");
            }
        }

        public string Nationality
        {
            get
            {
                return WrappedEntity.Nationality;
            }
            set
            {
                WrappedEntity.Nationality = value;
                OnPropertyChanged("Nationality");
            }
        }

        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        public void WrapEntity(IIcsPassiveBorderTransportMeans domainObjectToWrap)
        {
            WrappedEntity = domainObjectToWrap;
        }

        public event PropertyChangedEventHandler PropertyChanged;

    }

    #endregion CarrierConsignment

    #region SupportingDocuments
    /// <summary>
    /// Wraps a supporting document; its two properties map one to one onto the entity's
    /// ReferenceNumber and Type.
    /// </summary>
    public class IcsDeclarationHouseItemSupportingDocumentsViewObject : IEntityListViewObject<IIcsSupportingDocument>, INotifyPropertyChanged
    {
        public IIcsSupportingDocument WrappedEntity { get; private set; }

        public int Order { get; set; }

        public bool IsEmpty
        {
            // True only when both Type and ReferenceNumber are null or empty; a document with only
            // a reference number still counts as filled.
            get { return string.IsNullOrEmpty(Type) && string.IsNullOrEmpty(ReferenceNumber); }
        }

        public string ReferenceNumber
        {
            get
            {
                return WrappedEntity.ReferenceNumber;
            }
            set
            {
                WrappedEntity.ReferenceNumber = value;
                // Written to the entity first, then announced, so listeners read the updated
                // reference number.
                OnPropertyChanged("ReferenceNumber");
            }
        }

        public string Type
        {
            get
            {
                return WrappedEntity.Type;
            }
            set
            {
                WrappedEntity.Type = value;
                OnPropertyChanged("Type");
            }
        }

        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// As in the other wrappers, it swaps the entity silently; callers that rewrap a bound
        /// object must refresh the view themselves.
        /// </summary>
        public void WrapEntity(IIcsSupportingDocument domainObjectToWrap)
        {
            WrappedEntity = domainObjectToWrap;
        }

        public event PropertyChangedEventHandler PropertyChanged;
    }
    #endregion
}
