/*
 * Wraps one finalised consolidation that the transit movement editor offers for selection in a
 * bound list. Each descriptive property reads and writes straight through to WrappedEntity and
 * then raises PropertyChanged under its own name. IsSelected is the only state held in the view
 * object itself.
 */
using System.ComponentModel;
using CYRETIX.Sequoia.Client.Interface.FindEntities;
using CYRETIX.Sequoia.Server.Client.ConsolidationService;

namespace CYRETIX.Sequoia.Client.Ctc.TransitMovementEditor.ViewObjects
{
    public class AvailableFinalisedConsolidationForCtcMovementViewObject : ISelecectableEntityViewObject, INotifyPropertyChanged
    {
        #region Private Fields

        /// <summary>
        /// Backing store for IsSelected, kept apart from the wrapped consolidation so selection
        /// never changes the record.
        /// </summary>
        private bool m_IsSelected;

        #endregion

        #region Interface and Unmapped Properties

        /// <summary>
        /// Every other property reads from this, so it must not be null when the object is bound.
        /// </summary>
        public ConsolidationForCtcMovement WrappedEntity { get; set; }

        public bool IsSelected
        {
            get { return m_IsSelected; }
            set
            {
                m_IsSelected = value;
                OnPropertyChanged("IsSelected");
            }
        }

        /// <summary>
        /// The value goes to the wrapped consolidation first, and the event that follows carries
        /// the name "ConsolidationType".
        /// </summary>
        public string ConsolidationType
        {
            get { return WrappedEntity.ConsolidationType; }
            set
            {
                WrappedEntity.ConsolidationType = value;
                OnPropertyChanged("ConsolidationType");
            }
        }

        /// <summary>
        /// Master and House are separate pass-through values; no combined display text is built
        /// here.
        /// </summary>
        public string Master
        {
            get { return WrappedEntity.Master; }
            set
            {
                WrappedEntity.Master = value;
                OnPropertyChanged("Master");
            }
        }

        public string House
        {
            get { return WrappedEntity.House; }
            set
            {
                WrappedEntity.House = value;
                OnPropertyChanged("House");
            }
        }

        public string InternalReference
        {
            get { return WrappedEntity.InternalReference; }
            set
            {
                WrappedEntity.InternalReference = value;
                OnPropertyChanged("InternalReference");
            }
        }

        public string VehicleVessel
        {
            get { return WrappedEntity.VehicleVessel; }
            set
            {
                WrappedEntity.VehicleVessel = value;
                OnPropertyChanged("VehicleVessel");
            }
        }

        public string Origin
        {
            get { return WrappedEntity.Origin; }
            set
            {
                WrappedEntity.Origin = value;
                OnPropertyChanged("Origin");
            }
        }

        public string Destination
        {
            get { return WrappedEntity.Destination; }
            set
            {
                WrappedEntity.Destination = value;
                OnPropertyChanged("Destination");
            }
        }

        #endregion

        /// <summary>
        /// Stores the given consolidation without a null check, so a null argument fails only at
        /// the first property read.
        /// </summary>
        public AvailableFinalisedConsolidationForCtcMovementViewObject(ConsolidationForCtcMovement consolidationForCtcMovement)
        {
            WrappedEntity = consolidationForCtcMovement;
        }

        #region INotifyProperty Implemenation

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Copies the delegate to a local before testing it, so a handler removed on another thread
        /// cannot make the call fail. Virtual so a subclass can extend notification.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null) handler(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion
    }
}
