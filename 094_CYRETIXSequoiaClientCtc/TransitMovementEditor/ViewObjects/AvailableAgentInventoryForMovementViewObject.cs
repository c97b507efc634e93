/*
 * Wraps one agent inventory record that the transit movement editor offers for selection in a
 * bound list. Each data property reads and writes straight through to WrappedEntity, then raises
 * PropertyChanged under its own name, so an edit lands on the wrapped record at once. IsSelected
 * is held only in this object. Two read-only properties build combined display text from the
 * wrapped fields. The record must be given to the constructor, because every property dereferences
 * it.
 */
using System.ComponentModel;
using CYRETIX.Sequoia.Client.Interface.FindEntities;
using CYRETIX.Sequoia.Server.Client.AgentInventoryService;

namespace CYRETIX.Sequoia.Client.Ctc.TransitMovementEditor.ViewObjects
{
    public class AvailableAgentInventoryForMovementViewObject : ISelecectableEntityViewObject, INotifyPropertyChanged
    {
        #region Private Fields

        /// <summary>
        /// Selection state lives only here, not in the wrapped record, so a new view object over
        /// the same record starts unselected.
        /// </summary>
        private bool m_IsSelected;

        #endregion

        #region Interface and Unmapped Properties

        /// <summary>
        /// Replacing the record through this setter raises no PropertyChanged, so bound values
        /// refresh only when they are next read.
        /// </summary>
        public AgentInventoryForCtcMovement WrappedEntity { get; set; }

        public bool IsSelected
        {
            get { return m_IsSelected; }
            set
            {
                m_IsSelected = value;
                // Raised on every assignment, even when the new value equals the old one.
                OnPropertyChanged("IsSelected");
            }
        }

        public string Shed
        {
            get { return WrappedEntity.Shed; }
            set
            {
                // The value is written to the wrapped record before the event, so a handler that
                // reads Shed sees the new value.
                WrappedEntity.Shed = value;
                OnPropertyChanged("Shed");
            }
        }

        /// <summary>
        /// Rebuilt from the wrapped Shed and Airport on every read. It is empty when either part is
        /// null or empty; otherwise the two are joined by one space, so Shed "A1" with Airport
        /// "XYZ" gives "A1 XYZ".
        /// </summary>
        public string ShedAndAirportDisplayValue
        {
            get
            {
                if (string.IsNullOrEmpty(WrappedEntity.Shed) || string.IsNullOrEmpty(WrappedEntity.Airport))
                {
                    return string.Empty;
                }
                return string.Format("{0} {1}", WrappedEntity.Shed, WrappedEntity.Airport);
            }
        }

        public string Airport
        {
            get { return WrappedEntity.Airport; }
            set
            {
                WrappedEntity.Airport = value;
                OnPropertyChanged("Airport");
            }
        }

        public string AirWaybillPrefix
        {
            get { return WrappedEntity.AirWaybillPrefix; }
            set
            {
                WrappedEntity.AirWaybillPrefix = value;
                OnPropertyChanged("AirWaybillPrefix");
            }
        }

        public string AirWaybillMaster
        {
            get { return WrappedEntity.AirWaybillMaster; }
            set
            {
                WrappedEntity.AirWaybillMaster = value;
                OnPropertyChanged("AirWaybillMaster");
            }
        }

        /// <summary>
        /// Follows the same rule as ShedAndAirportDisplayValue but joins the parts with " - ".
        /// Prefix "123" and master "4567" give "123 - 4567". A missing prefix or master yields an
        /// empty string rather than half a value.
        /// </summary>
        public string AirWaybillPrefixAndMasterDisplayValue
        {
            get
            {
                if (string.IsNullOrEmpty(WrappedEntity.AirWaybillPrefix) ||
                    string.IsNullOrEmpty(WrappedEntity.AirWaybillMaster))
                {
                    return string.Empty;
                }
                return string.Format("{0} - {1}", WrappedEntity.AirWaybillPrefix, WrappedEntity.AirWaybillMaster);
            }
        }

        public string AirWaybillHouse
        {
            get { return WrappedEntity.AirWaybillHouse; }
            set
            {
                WrappedEntity.AirWaybillHouse = value;
                OnPropertyChanged("AirWaybillHouse");
            }
        }

        public string AirWaybillSplitReference
        {
            get { return WrappedEntity.AirWaybillSplitReference; }
            set
            {
                WrappedEntity.AirWaybillSplitReference = value;
                OnPropertyChanged("AirWaybillSplitReference");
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

        public string JobReference
        {
            get { return WrappedEntity.JobReference; }
            set
            {
                WrappedEntity.JobReference = value;
                OnPropertyChanged("JobReference");
            }
        }

        /// <summary>
        /// Nullable, so a record with no expected piece count passes null through to the binding.
        /// </summary>
        public int? PiecesExpected
        {
            get { return WrappedEntity.PiecesExpected; }
            set
            {
                WrappedEntity.PiecesExpected = value;
                OnPropertyChanged("PiecesExpected");
            }
        }

        public decimal? GrossWeight
        {
            get { return WrappedEntity.GrossWeight; }
            set
            {
                WrappedEntity.GrossWeight = value;
                OnPropertyChanged("GrossWeight");
            }
        }

        #endregion

        /// <summary>
        /// The argument is not checked for null, so a null record fails only at the first property
        /// access.
        /// </summary>
        public AvailableAgentInventoryForMovementViewObject(AgentInventoryForCtcMovement agentInventoryForCtcMovement)
        {
            WrappedEntity = agentInventoryForCtcMovement;
        }

        #region INotifyProperty Implemenation

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Copies the delegate to a local before the null test, so a handler removed on another
        /// thread between the test and the call cannot cause a NullReferenceException. Virtual so a
        /// subclass can add work around each notification.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null) handler(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion
    }
}
