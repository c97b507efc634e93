/*
 * Presents an IIcsRoutingCountry entity as an editable list row with a position and a country
 * value. Unlike the sibling wrappers, Order is stored on the entity itself as SequenceNumber, so
 * reordering rows changes the entity. WrapEntity must be called before any property is used.
 * Setters write to the entity and then raise PropertyChanged.
 */
namespace CYRETIX.Sequoia.Client.Ics.DeclarationEditor.ViewObjects
{
    using System.ComponentModel;

    using CYRETIX.Sequoia.Client.Infrastructure.Lists;
    using CYRETIX.Sequoia.Common.Domain.Entities.Ics;

    public class IcsDeclarationHeaderRoutingCountriesViewObject : IEntityListViewObject<IIcsRoutingCountry>,
                                                                  INotifyPropertyChanged
    {
        public int Order
        {
            get
            {
                // A missing SequenceNumber is reported as 0, so an entity with no sequence number
                // sorts as position 0.
                return this.WrappedEntity.SequenceNumber ?? 0;
            }

            set
            {
                // The int is stored into the nullable SequenceNumber, so once Order has been
                // assigned the entity always holds a value.
                this.WrappedEntity.SequenceNumber = value;
                this.OnPropertyChanged("Order");
            }
        }

        public bool IsEmpty
        {
            get
            {
                // Only Country decides emptiness; both null and "" count as empty.
                return string.IsNullOrEmpty(this.Country);
            }
        }

        public string Country
        {
            get
            {
                return this.WrappedEntity.Country;
            }

            set
            {
                this.WrappedEntity.Country = value;
                this.OnPropertyChanged("Country");
            }
        }

        public void WrapEntity(IIcsRoutingCountry domainObjectToWrap)
        {
            this.WrappedEntity = domainObjectToWrap;
        }

        protected virtual void OnPropertyChanged(string propertyName)
        {
            // Snapshotting the handler avoids a race with a subscriber that detaches between the
            // check and the call.
            var handlers = this.PropertyChanged;
            if (handlers != null)
            {
                handlers(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        public IIcsRoutingCountry WrappedEntity { get; private set; }

        public event PropertyChangedEventHandler PropertyChanged;
    }
}
