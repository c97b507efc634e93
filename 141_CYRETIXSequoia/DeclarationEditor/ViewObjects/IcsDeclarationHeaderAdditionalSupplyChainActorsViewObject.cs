/*
 * Exposes one IIcsAdditionalSupplyChainActor entity as an editable list row. After WrapEntity
 * supplies the entity, Role and IdentificationNumber are pass-throughs to the entity's properties
 * of the same names. Their setters write to the entity first and then raise PropertyChanged. Order
 * is kept on this wrapper and is never copied to the entity. Every accessor dereferences
 * WrappedEntity, so reading or setting a property before WrapEntity has been called throws a
 * NullReferenceException.
 */
namespace CYRETIX.Sequoia.Client.Ics.DeclarationEditor.ViewObjects
{
    using System.ComponentModel;

    using CYRETIX.Sequoia.Client.Infrastructure.Lists;
    using CYRETIX.Sequoia.Common.Domain.Entities.Ics;

    /// <summary>
    /// The wrap around the Additional Supply Chain Actors <b>IIcsAdditionalSupplyChainActor</b> Entity.
    /// </summary>
    public class IcsDeclarationHeaderAdditionalSupplyChainActorsViewObject : IEntityListViewObject<IIcsAdditionalSupplyChainActor>,
                                                                             INotifyPropertyChanged
    {
        /// <summary>
        /// Gets or sets the order.
        /// </summary>
        /// <value>The order.</value>
        public int Order { get; set; }

        public bool IsEmpty
        {
            get
            {
                // A row counts as empty only when neither field has text. Role "X1" with a null
                // IdentificationNumber is not empty.
                return string.IsNullOrEmpty(this.Role) && string.IsNullOrEmpty(this.IdentificationNumber);
            }
        }

        public string Role
        {
            get
            {
                return this.WrappedEntity.Role;
            }

            set
            {
                // The entity is updated before the event fires, so a handler that reads Role back
                // already sees the new value.
                this.WrappedEntity.Role = value;
                this.OnPropertyChanged("Role");
            }
        }

        public string IdentificationNumber
        {
            get
            {
                return this.WrappedEntity.IdentificationNumber;
            }

            set
            {
                this.WrappedEntity.IdentificationNumber = value;
                this.OnPropertyChanged("IdentificationNumber");
            }
        }

        /// <summary>
        /// Swaps the wrapped entity without raising PropertyChanged; from then on every property
        /// reads through to the new entity.
        /// </summary>
        public void WrapEntity(IIcsAdditionalSupplyChainActor domainObjectToWrap)
        {
            this.WrappedEntity = domainObjectToWrap;
        }

        protected virtual void OnPropertyChanged(string propertyName)
        {
            // The local copy keeps the null check and the invocation on the same delegate, even if
            // subscribers change in between.
            var handlers = this.PropertyChanged;
            if (handlers != null)
            {
                handlers(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        public IIcsAdditionalSupplyChainActor WrappedEntity { get; private set; }

        public event PropertyChangedEventHandler PropertyChanged;
    }
}
