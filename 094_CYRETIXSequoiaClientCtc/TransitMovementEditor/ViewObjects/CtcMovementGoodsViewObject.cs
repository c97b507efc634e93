/*
 * Exposes one goods entry linked to a transit movement for editing in a bound view. The entry can
 * carry identifiers for a CDS declaration, a CDS OLE declaration, a job, a shipment, a
 * consolidation and an agent inventory record, along with reference numbers, package count and
 * gross weight. Every property passes reads and writes through to WrappedEntity and raises
 * PropertyChanged under the view-object property name. The wrapped entity is fixed at
 * construction.
 */
using System.ComponentModel;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc;
using CYRETIX.Sequoia.Common.Domain.Events;

namespace CYRETIX.Sequoia.Client.Ctc.TransitMovementEditor.ViewObjects
{
    public class CtcMovementGoodsViewObject : INotifyPropertyChanged
    {
        #region Interface and Unmapped Properties

        /// <summary>
        /// Get-only, so it is assigned once in the constructor and the view object always edits the
        /// same entity.
        /// </summary>
        public ICtcMovementAssociatedEntity WrappedEntity { get; }

        /// <summary>
        /// Holds an identifier object rather than a plain value, so bindings see a change only when
        /// a new identifier is assigned through this setter.
        /// </summary>
        public IEntityIdentifier CdsDeclarationIdentifier
        {
            get { return WrappedEntity.CdsDeclarationIdentifier; }
            set
            {
                WrappedEntity.CdsDeclarationIdentifier = value;
                OnPropertyChanged("CdsDeclarationIdentifier");
            }
        }

        public IEntityIdentifier CdsOleDeclarationIdentifier
        {
            get { return WrappedEntity.CdsOleDeclarationIdentifier; }
            set
            {
                WrappedEntity.CdsOleDeclarationIdentifier = value;
                OnPropertyChanged("CdsOleDeclarationIdentifier");
            }
        }

        /// <summary>
        /// The view name differs from the entity member: this reads and writes JobIdentifier on the
        /// wrapped entity.
        /// </summary>
        public IEntityIdentifier JobHeaderIdentifier
        {
            get { return WrappedEntity.JobIdentifier; }
            set
            {
                WrappedEntity.JobIdentifier = value;
                // The event uses the view-object name "JobHeaderIdentifier", so bindings must
                // target that name, not JobIdentifier.
                OnPropertyChanged("JobHeaderIdentifier");
            }
        }

        public IEntityIdentifier ShipmentIdentifier
        {
            get { return WrappedEntity.ShipmentIdentifier; }
            set
            {
                WrappedEntity.ShipmentIdentifier = value;
                OnPropertyChanged("ShipmentIdentifier");
            }
        }

        public IEntityIdentifier ConsolidationIdentifier
        {
            get { return WrappedEntity.ConsolidationIdentifier; }
            set
            {
                WrappedEntity.ConsolidationIdentifier = value;
                OnPropertyChanged("ConsolidationIdentifier");
            }
        }

        public IEntityIdentifier AgentInventoryIdentifier
        {
            get { return WrappedEntity.AgentInventoryIdentifier; }
            set
            {
                WrappedEntity.AgentInventoryIdentifier = value;
                OnPropertyChanged("AgentInventoryIdentifier");
            }
        }

        /// <summary>
        /// Passes the entity's Type text through unchanged; no label mapping happens here.
        /// </summary>
        public string Type
        {
            get { return WrappedEntity.Type; }
            set
            {
                WrappedEntity.Type = value;
                OnPropertyChanged("Type");
            }
        }

        public string MovementReferenceNumber
        {
            get { return WrappedEntity.MovementReferenceNumber; }
            set
            {
                WrappedEntity.MovementReferenceNumber = value;
                OnPropertyChanged("MovementReferenceNumber");
            }
        }

        public string DeclarationUcr
        {
            get { return WrappedEntity.DeclarationUcr; }
            set
            {
                WrappedEntity.DeclarationUcr = value;
                OnPropertyChanged("DeclarationUcr");
            }
        }

        public string JobReference
        {
            get { return WrappedEntity.JobReference; }
            set
            {
                WrappedEntity.JobReference = value;
                OnPropertyChanged("JobReference");
            }
        }

        public string ShipmentReference
        {
            get { return WrappedEntity.ShipmentReference; }
            set
            {
                WrappedEntity.ShipmentReference = value;
                OnPropertyChanged("ShipmentReference");
            }
        }

        public string ConsolidationReference
        {
            get { return WrappedEntity.ConsolidationReference; }
            set
            {
                WrappedEntity.ConsolidationReference = value;
                OnPropertyChanged("ConsolidationReference");
            }
        }

        /// <summary>
        /// Nullable, so an entry without a package count passes null through to the binding.
        /// </summary>
        public int? Packages
        {
            get { return WrappedEntity.Packages; }
            set
            {
                WrappedEntity.Packages = value;
                OnPropertyChanged("Packages");
            }
        }

        /// <summary>
        /// Nullable decimal, so a missing weight stays null rather than becoming zero.
        /// </summary>
        public decimal? GrossWeight
        {
            get { return WrappedEntity.GrossWeight; }
            set
            {
                WrappedEntity.GrossWeight = value;
                OnPropertyChanged("GrossWeight");
            }
        }

        public string LocalReferenceNumber
        {
            get { return WrappedEntity.LocalReferenceNumber; }
            set
            {
                WrappedEntity.LocalReferenceNumber = value;
                OnPropertyChanged("LocalReferenceNumber");
            }
        }

        #endregion

        /// <summary>
        /// No null check is made; a null entity fails on the first property access.
        /// </summary>
        public CtcMovementGoodsViewObject(ICtcMovementAssociatedEntity movementAssociatedEntity)
        {
            WrappedEntity = movementAssociatedEntity;
        }

        #region INotifyProperty Implemenation

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The local copy of the delegate makes the null test and the invocation use the same
        /// handlers.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null) handler(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion
    }
}
