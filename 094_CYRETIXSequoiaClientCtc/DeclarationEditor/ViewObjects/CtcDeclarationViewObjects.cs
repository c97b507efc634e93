/*
 * Adapts declaration entities (supply chain actors, packaging, dangerous goods, supporting and
 * previous documents, transit offices, documents and guarantees) into row objects for entity
 * lists. Each view object receives its entity through WrapEntity, then exposes selected fields as
 * properties that read and write that entity directly and raise PropertyChanged under the
 * view-facing name, which can differ from the entity member (Kind maps to Type, Marks to
 * ShippingMarks). Order turns the entity's nullable SequenceNumber into a plain int, and IsEmpty
 * reports whether a row holds any user data. The guarantee view object differs: it copies its
 * first guarantee reference into its own fields when wrapped and keeps those values on itself.
 */
using System;
using System.ComponentModel;
using System.Linq;
using CYRETIX.Sequoia.Client.Infrastructure.Lists;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration;

namespace CYRETIX.Sequoia.Client.Ctc.DeclarationEditor.ViewObjects
{
    /// <summary>
    /// Row wrapper for one supply chain actor. WrapEntity must run before any property is read or
    /// written, because every accessor dereferences WrappedEntity, which starts out null and would
    /// throw a NullReferenceException.
    /// </summary>
    public class CtcSupplyChainActorViewObject : IEntityListViewObject<ICtcSupplyChainActor>, INotifyPropertyChanged
    {
        /// <summary>
        /// Assigned only through WrapEntity; the properties below read and write this instance
        /// directly, so an edit in the row is already an edit of the entity, with nothing to copy
        /// back.
        /// </summary>
        public ICtcSupplyChainActor WrappedEntity { get; private set; }

        public bool IsEmpty
        {
            // Going through the properties means null and an empty string both count as blank.
            // Order is not considered, so a row that has only a sequence number still reports
            // empty.
            get { return String.IsNullOrEmpty(Role) && String.IsNullOrEmpty(IdentificationNumber); }
        }

        public string Role
        {
            get { return WrappedEntity.Role; }
            set
            {
                WrappedEntity.Role = value;
                OnPropertyChanged("Role");
            }
        }

        public string IdentificationNumber
        {
            get { return WrappedEntity.IdentificationNumber; }
            set
            {
                WrappedEntity.IdentificationNumber = value;
                OnPropertyChanged("IdentificationNumber");
            }
        }

        // ReSharper disable PossibleInvalidOperationException
        public int Order
        {
            // A missing SequenceNumber reads as 0, so a null and an explicit 0 look the same to
            // callers. Setting Order to 3 stores SequenceNumber 3 on the entity.
            get { return WrappedEntity.SequenceNumber ?? 0; }
            set
            {
                WrappedEntity.SequenceNumber = value;
                OnPropertyChanged("Order");
            }
        }
        // ReSharper restore PossibleInvalidOperationException

        public void WrapEntity(ICtcSupplyChainActor domainObjectToWrap)
        {
            WrappedEntity = domainObjectToWrap;
        }

        /// <summary>
        /// Copies the handler to a local first, so a subscriber removed between the null check and
        /// the call cannot leave it null. The names passed in must match the property names
        /// exactly, or bindings on those properties will not refresh.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            var handler = PropertyChanged;
            if (handler != null) handler(this, new PropertyChangedEventArgs(propertyName));
        }

        public event PropertyChangedEventHandler PropertyChanged;
    }

    /// <summary>
    /// Row wrapper for one packaging entry; as with the other view objects, WrapEntity has to be
    /// called before any property is used.
    /// </summary>
    public class CtcPackagesViewObject : IEntityListViewObject<ICtcPackaging>, INotifyPropertyChanged
    {
        public ICtcPackaging WrappedEntity { get; private set; }

        // ReSharper disable PossibleInvalidOperationException
        public int Order
        {
            get { return WrappedEntity.SequenceNumber ?? 0; }
            set
            {
                WrappedEntity.SequenceNumber = value;
                OnPropertyChanged("Order");
            }
        }

        public bool IsEmpty
        {
            // NumberOfPackages has to be null, not zero, for the row to count as empty. With Kind
            // and Marks blank, a NumberOfPackages of 0 gives false, and null gives true.
            get { return String.IsNullOrEmpty(Kind) && NumberOfPackages == null && String.IsNullOrEmpty(Marks); }
        }

        public string Kind
        {
            // Kind is the view-side name for the entity's Type, and the notification is raised as
            // Kind, because bindings refer to the view name.
            get { return WrappedEntity.Type; }
            set
            {
                WrappedEntity.Type = value;
                OnPropertyChanged("Kind");
            }
        }

        public string Marks
        {
            // Marks maps onto the entity's ShippingMarks, and the notification again uses the
            // view-side name.
            get { return WrappedEntity.ShippingMarks; }
            set
            {
                WrappedEntity.ShippingMarks = value;
                OnPropertyChanged("Marks");
            }
        }

        public int? NumberOfPackages
        {
            get { return WrappedEntity.NumberOfPackages; }
            set
            {
                WrappedEntity.NumberOfPackages = value;
                OnPropertyChanged("NumberOfPackages");
            }
        }

        public void WrapEntity(ICtcPackaging domainObjectToWrap)
        {
            WrappedEntity = domainObjectToWrap;
        }

        protected virtual void OnPropertyChanged(string propertyName)
        {
            var handler = PropertyChanged;
            if (handler != null) handler(this, new PropertyChangedEventArgs(propertyName));
        }

        public event PropertyChangedEventHandler PropertyChanged;
    }

    /// <summary>
    /// Row wrapper for one dangerous goods entry, exposing only the UN number besides Order.
    /// </summary>
    public class CtcDangerousGoodsViewObject : IEntityListViewObject<ICtcDangerousGoods>, INotifyPropertyChanged
    {
        public ICtcDangerousGoods WrappedEntity { get; private set; }

        // ReSharper disable PossibleInvalidOperationException
        public int Order
        {
            get { return WrappedEntity.SequenceNumber ?? 0; }
            set
            {
                WrappedEntity.SequenceNumber = value;
                OnPropertyChanged("Order");
            }
        }

        public bool IsEmpty
        {
            // Only UnNumber decides emptiness. A row without a UN number is empty whatever its
            // Order holds.
            get { return String.IsNullOrEmpty(UnNumber); }
        }

        public string UnNumber
        {
            get { return WrappedEntity.UNNumber; }
            set
            {
                WrappedEntity.UNNumber = value;
                OnPropertyChanged("UnNumber");
            }
        }

        public void WrapEntity(ICtcDangerousGoods domainObjectToWrap)
        {
            WrappedEntity = domainObjectToWrap;
        }

        protected virtual void OnPropertyChanged(string propertyName)
        {
            var handler = PropertyChanged;
            if (handler != null) handler(this, new PropertyChangedEventArgs(propertyName));
        }

        public event PropertyChangedEventHandler PropertyChanged;
    }

    /// <summary>
    /// Row wrapper for one supporting document. ComplementInformation maps to the entity's
    /// ComplementOfInformation, and ItemIdentifier maps to DocumentLineItemNumber.
    /// </summary>
    public class CtcSupportingDocumentViewObject : IEntityListViewObject<ICtcSupportingDocument>, INotifyPropertyChanged
    {
        public ICtcSupportingDocument WrappedEntity { get; private set; }

        public bool IsEmpty
        {
            // ItemIdentifier is not part of the test. A row holding only a line item number, with
            // Type, ReferenceNumber and ComplementInformation blank, still reports empty.
            get { return String.IsNullOrEmpty(Type) && String.IsNullOrEmpty(ReferenceNumber) && String.IsNullOrEmpty(ComplementInformation); }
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

        public int? ItemIdentifier
        {
            get { return WrappedEntity.DocumentLineItemNumber; }
            set
            {
                WrappedEntity.DocumentLineItemNumber = value;
                OnPropertyChanged("ItemIdentifier");
            }
        }

        // ReSharper disable PossibleInvalidOperationException
        public int Order
        {
            get { return WrappedEntity.SequenceNumber ?? 0; }
            // Writes SequenceNumber through to the entity without raising PropertyChanged. Readers
            // of Order see the new value on their next get.
            set { WrappedEntity.SequenceNumber = value; }
        }
        // ReSharper restore PossibleInvalidOperationException

        protected virtual void OnPropertyChanged(string propertyName)
        {
            var handler = PropertyChanged;
            if (handler != null) handler(this, new PropertyChangedEventArgs(propertyName));
        }


        public void WrapEntity(ICtcSupportingDocument domainObjectToWrap)
        {
            WrappedEntity = domainObjectToWrap;
        }

        public event PropertyChangedEventHandler PropertyChanged;
    }

    /// <summary>
    /// Row wrapper for one previous document. It has the same fields and emptiness rule as the
    /// supporting document row, but no line item number.
    /// </summary>
    public class CtcPreviousDocumentViewObject : IEntityListViewObject<ICtcPreviousDocument>, INotifyPropertyChanged
    {
        public ICtcPreviousDocument WrappedEntity { get; private set; }

        public bool IsEmpty
        {
            get { return String.IsNullOrEmpty(Type) && String.IsNullOrEmpty(ReferenceNumber) && String.IsNullOrEmpty(ComplementInformation); }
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

        // ReSharper disable PossibleInvalidOperationException
        public int Order
        {
            get { return WrappedEntity.SequenceNumber ?? 0; }
            // Writes through to SequenceNumber without raising PropertyChanged.
            set { WrappedEntity.SequenceNumber = value; }
        }
        // ReSharper restore PossibleInvalidOperationException

        protected virtual void OnPropertyChanged(string propertyName)
        {
            var handler = PropertyChanged;
            if (handler != null) handler(this, new PropertyChangedEventArgs(propertyName));
        }


        public void WrapEntity(ICtcPreviousDocument domainObjectToWrap)
        {
            WrappedEntity = domainObjectToWrap;
        }

        public event PropertyChangedEventHandler PropertyChanged;
    }


    /// <summary>
    /// Row wrapper for one declared transit office: a reference number and an optional estimated
    /// arrival time.
    /// </summary>
    public class CtcCustomsOfficeOfTransitViewObject : IEntityListViewObject<ICtcDeclaredTransitOffice>,
                                                       INotifyPropertyChanged
    {
        public ICtcDeclaredTransitOffice WrappedEntity { get; private set; }

        public bool IsEmpty
        {
            // Both the arrival time and the reference number must be missing. Any arrival value,
            // even with no reference number, makes the row non-empty.
            get { return EstimatedArrival == null && String.IsNullOrEmpty(ReferenceNumber); }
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

        public DateTime? EstimatedArrival
        {
            get { return WrappedEntity.EstimatedArrival; }
            set
            {
                WrappedEntity.EstimatedArrival = value;
                OnPropertyChanged("EstimatedArrival");
            }
        }

        // ReSharper disable PossibleInvalidOperationException
        public int Order
        {
            get { return WrappedEntity.SequenceNumber ?? 0; }
            // Writes through to SequenceNumber without raising PropertyChanged.
            set { WrappedEntity.SequenceNumber = value; }
        }

        // ReSharper restore PossibleInvalidOperationException

        protected virtual void OnPropertyChanged(string propertyName)
        {
            var handler = PropertyChanged;
            if (handler != null) handler(this, new PropertyChangedEventArgs(propertyName));
        }


        public void WrapEntity(ICtcDeclaredTransitOffice domainObjectToWrap)
        {
            WrappedEntity = domainObjectToWrap;
        }

        public event PropertyChangedEventHandler PropertyChanged;
    }

    /// <summary>
    /// Row wrapper for one document entry, exposing only Type and ReferenceNumber besides Order.
    /// </summary>
    public class CtcDocumentViewObject : IEntityListViewObject<ICtcDocument>, INotifyPropertyChanged
    {
        public ICtcDocument WrappedEntity { get; private set; }

        public string Type
        {
            get { return WrappedEntity.Type; }
            set
            {
                WrappedEntity.Type = value;
                OnPropertyChanged("Type");
            }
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

        // ReSharper disable PossibleInvalidOperationException
        public int Order
        {
            get { return WrappedEntity.SequenceNumber ?? 0; }
            set
            {
                WrappedEntity.SequenceNumber = value;
                OnPropertyChanged("Order");
            }
        }
        // ReSharper restore PossibleInvalidOperationException

        public bool IsEmpty
        {
            // Order is ignored here, so a row with a sequence number but no type and no reference
            // is empty.
            get { return String.IsNullOrEmpty(Type) && String.IsNullOrEmpty(ReferenceNumber); }
        }

        public void WrapEntity(ICtcDocument domainObjectToWrap)
        {
            WrappedEntity = domainObjectToWrap;
        }

        protected virtual void OnPropertyChanged(string propertyName)
        {
            var handler = PropertyChanged;
            if (handler != null) handler(this, new PropertyChangedEventArgs(propertyName));
        }

        public event PropertyChangedEventHandler PropertyChanged;
    }

    /// <summary>
    /// Row wrapper for one guarantee. Type and OtherGuaranteeReference read and write the entity.
    /// The reference number, access code, currency and amount live in fields on this object, which
    /// are filled from the entity's first guarantee reference.
    /// </summary>
    public class CtcGuaranteeViewObject : IEntityListViewObject<ICtcGuarantees>, INotifyPropertyChanged
    {
        /// <summary>
        /// These four fields are filled by WrapEntity. Setting the matching properties afterwards
        /// changes only these fields and leaves the guarantee reference on the entity as it was.
        /// </summary>
        private string m_GuaranteeReference;
        private string m_AccessCode;
        private string m_Currency;
        private decimal? m_Amount;

        public ICtcGuarantees WrappedEntity { get; private set; }

        public string Type
        {
            get { return WrappedEntity.GuaranteeType; }
            set
            {
                WrappedEntity.GuaranteeType = value;
                OnPropertyChanged("Type");
            }
        }

        /// <summary>
        /// Backed by a local field rather than the entity, unlike Type and OtherGuaranteeReference.
        /// </summary>
        public string GuaranteeReference
        {
            get { return m_GuaranteeReference; }
            set
            {
                m_GuaranteeReference = value;
                OnPropertyChanged("GuaranteeReference");
            }
        }

        public string OtherGuaranteeReference
        {
            get { return WrappedEntity.OtherGuaranteeReference; }
            set
            {
                WrappedEntity.OtherGuaranteeReference = value;
                OnPropertyChanged("OtherGuaranteeReference");
            }
        }

        public string AccessCode
        {
            get { return m_AccessCode; }
            set
            {
                m_AccessCode = value;
                OnPropertyChanged("AccessCode");
            }
        }

        public string Currency
        {
            get { return m_Currency; }
            set
            {
                m_Currency = value;
                OnPropertyChanged("Currency");
            }
        }

        public decimal? Amount
        {
            get { return m_Amount; }
            set
            {
                m_Amount = value;
                OnPropertyChanged("Amount");
            }
        }

        // ReSharper disable PossibleInvalidOperationException
        public int Order
        {
            get { return WrappedEntity.SequenceNumber ?? 0; }
            set
            {
                WrappedEntity.SequenceNumber = value;
                OnPropertyChanged("Order");
            }
        }
        // ReSharper restore PossibleInvalidOperationException

        public bool IsEmpty
        {
            get
            {
                // It mixes entity-backed values (Type, OtherGuaranteeReference) with locally held
                // ones. An amount of 0 counts as empty just like null: with every string blank,
                // Amount 0 gives true and Amount 0.01 gives false.
                return String.IsNullOrEmpty(Type) &&
                       String.IsNullOrEmpty(GuaranteeReference) &&
                       String.IsNullOrEmpty(OtherGuaranteeReference) &&
                       String.IsNullOrEmpty(AccessCode) &&
                       String.IsNullOrEmpty(Currency) &&
                       (Amount == null || Amount == 0);
            }
        }

        public void WrapEntity(ICtcGuarantees domainObjectToWrap)
        {
            // The entity is set first because Type, OtherGuaranteeReference and Order read from
            // it.
            WrappedEntity = domainObjectToWrap;
            // Only the first reference is copied; any further references get no view fields. If
            // the list is empty, the four local fields keep whatever they already held, which is
            // null on a newly created object.
            if (domainObjectToWrap.GuaranteeReferences.Any())
            {
                var refernce = domainObjectToWrap.GuaranteeReferences[0];
                // The values go through the setters, so PropertyChanged fires once for each of the
                // four copied values while wrapping.
                GuaranteeReference = refernce.ReferenceNumber;
                AccessCode = refernce.AccessCode;
                Currency = refernce.Currency;
                Amount = refernce.AmountToBeCovered;
            }
        }

        /// <summary>
        /// Same pattern as the other rows: the handler is copied before the null check, and the
        /// names must match the property names for bindings to refresh.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            var handler = PropertyChanged;
            if (handler != null) handler(this, new PropertyChangedEventArgs(propertyName));
        }

        public event PropertyChangedEventHandler PropertyChanged;
    }
}
