/*
 * Wraps one CDS declaration that the transit movement editor offers for selection in a bound list.
 * The four reference properties pass reads and writes through to WrappedEntity and raise
 * PropertyChanged under their own names. IsSelected is kept only in this object.
 */
using System.ComponentModel;
using CYRETIX.Sequoia.Client.Interface.FindEntities;
using CYRETIX.Sequoia.Server.Client.CdsService;

namespace CYRETIX.Sequoia.Client.Ctc.TransitMovementEditor.ViewObjects
{
    public class AvailableCdsDeclarationForMovementViewObject : ISelecectableEntityViewObject, INotifyPropertyChanged
    {
        #region Private Fields

        /// <summary>
        /// Selection state is kept here, not in the wrapped declaration, so it is not carried by
        /// the declaration itself.
        /// </summary>
        private bool m_IsSelected;

        #endregion

        #region Interface and Unmapped Properties

        /// <summary>
        /// Every reference property dereferences this, so it must be set before any of them is read
        /// or bound.
        /// </summary>
        public CdsDeclartionForCtcMovement WrappedEntity { get; set; }

        public bool IsSelected
        {
            get { return m_IsSelected; }
            set
            {
                m_IsSelected = value;
                OnPropertyChanged("IsSelected");
            }
        }

        public string LocalReferenceNumber
        {
            get { return WrappedEntity.LocalReferenceNumber; }
            set
            {
                // The write reaches the wrapped declaration before the event is raised, so
                // handlers read the new value.
                WrappedEntity.LocalReferenceNumber = value;
                OnPropertyChanged("LocalReferenceNumber");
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

        public string TraderReference
        {
            get { return WrappedEntity.TraderReference; }
            set
            {
                WrappedEntity.TraderReference = value;
                OnPropertyChanged("TraderReference");
            }
        }

        #endregion

        /// <summary>
        /// The argument is not checked for null; a null declaration fails only when a property is
        /// first used.
        /// </summary>
        public AvailableCdsDeclarationForMovementViewObject(CdsDeclartionForCtcMovement cdsDeclartionForCtcMovement)
        {
            WrappedEntity = cdsDeclartionForCtcMovement;
        }

        #region INotifyProperty Implemenation

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Copies the handler to a local so the null test and the call use the same delegate.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null) handler(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion
    }
}
