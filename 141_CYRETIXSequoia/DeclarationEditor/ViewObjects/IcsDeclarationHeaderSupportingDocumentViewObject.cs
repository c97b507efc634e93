/*
 * Binds an IIcsSupportingDocument entity into a header-level editable list. WrapEntity supplies
 * the entity, and ReferenceNumber and Type then get and set the entity's properties of the same
 * names directly. Each change raises PropertyChanged after the entity has been written. Order
 * lives only on this wrapper. Any property access before WrapEntity throws a
 * NullReferenceException, because there is no entity to dereference.
 */
namespace CYRETIX.Sequoia.Client.Ics.DeclarationEditor.ViewObjects
{
    using System.ComponentModel;

    using CYRETIX.Sequoia.Client.Infrastructure.Lists;
    using CYRETIX.Sequoia.Common.Domain.Entities.Ics;

    public class IcsDeclarationHeaderSupportingDocumentViewObject : IEntityListViewObject<IIcsSupportingDocument>,
                                                                    INotifyPropertyChanged
    {
        public int Order { get; set; }

        public bool IsEmpty
        {
            get
            {
                // Empty only if both Type and ReferenceNumber are null or "". A row with Type "X1"
                // alone is kept as non-empty.
                return string.IsNullOrEmpty(this.Type) && string.IsNullOrEmpty(this.ReferenceNumber);
            }
        }

        public string ReferenceNumber
        {
            get
            {
                return this.WrappedEntity.ReferenceNumber;
            }

            set
            {
                // The value goes straight to the entity; this wrapper keeps no copy, so whatever
                // holds the entity sees the change at once.
                this.WrappedEntity.ReferenceNumber = value;
                this.OnPropertyChanged("ReferenceNumber");
            }
        }

        public string Type
        {
            get
            {
                return this.WrappedEntity.Type;
            }

            set
            {
                this.WrappedEntity.Type = value;
                this.OnPropertyChanged("Type");
            }
        }

        /// <summary>
        /// Raises no notification, so views must rebind or re-read after a new entity is wrapped.
        /// </summary>
        public void WrapEntity(IIcsSupportingDocument domainObjectToWrap)
        {
            this.WrappedEntity = domainObjectToWrap;
        }

        protected virtual void OnPropertyChanged(string propertyName)
        {
            // Reads the event into a local once, so the null test and the call see the same
            // handler list.
            var handlers = this.PropertyChanged;
            if (handlers != null)
            {
                handlers(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        public IIcsSupportingDocument WrappedEntity { get; private set; }

        public event PropertyChangedEventHandler PropertyChanged;
    }
}
