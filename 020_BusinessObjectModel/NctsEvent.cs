/*
 * Wraps one NCTS event row with lazily created incident and transhipment wrappers, helpers that
 * add or remove its single incident and transhipment child rows, and a change relay. Create ties a
 * new event to its arrival. AddIncident and AddTranshipment run their validation sequences first
 * and throw if any result comes back. SetupForValidation must be called before
 * BusinessObjectModified can fire: it subscribes the row and both wrappers to one handler, and
 * UnbindEvents removes those subscriptions.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using FensaFen.Persistence;
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
    [Serializable]
    public sealed class NctsEvent : NctsEventDataRow
    {
        #region · Fields ·

        // ReSharper disable InconsistentNaming
        private INctsIncident m_IncidentWrapper;
        private INctsTranshipment m_TranshipmentWrapper;
        // ReSharper restore InconsistentNaming

        #endregion

        #region · Constructors ·

        private NctsEvent() : this(null) { }

        public NctsEvent(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }

        #endregion
        #region · Public Properties ·

        // ReSharper disable InconsistentNaming
        public INctsIncident EventIncident
        {
            get { return m_IncidentWrapper ?? (m_IncidentWrapper = new NctsIncidentWrapper(this)); }
        }

        public INctsTranshipment EventTranshipment
        {
            get { return m_TranshipmentWrapper ?? (m_TranshipmentWrapper = new NctsTranshipmentWrapper(this)); }
        }
        // ReSharper restore InconsistentNaming

        #endregion
        #region · Synthetic Static Methods ·

        internal static NctsEvent Create(NctsArrival nctsArrival)
        {
            // Obtains the row from the arrival's persistence manager, then sets the parent
            // relation, which copies the arrival's ArrivalID into this row and raises
            // PropertyChanged for NctsArrival.
            var nctsEvent = Create<NctsEvent>(nctsArrival.PersistenceManager);
            nctsEvent.NctsArrival = nctsArrival; // Set Cross References
            return nctsEvent;
        }

        #endregion
        #region · Synthetic Methods ·

        internal IEnumerable<IFailedValidationResult> CanAddIncident()
        {
            yield break;
        }

        internal NctsIncident AddIncident()
        {
            // ToArray runs the check sequence once, so the results can be counted and also passed
            // to the message builder; any single result blocks the add with an
            // InvalidOperationException.
            var validationErrors = CanAddIncident().ToArray();

            if (validationErrors.Length > 0)
                throw new InvalidOperationException(BuildValidationMessage(validationErrors));

            return NctsIncident.Create(this);
        }

        public void RemoveIncident()
        {
            // Returns quietly when no incident row exists, so a second call does nothing.
            if (NctsIncident.IsBusinessObjectNull())
                return;

            NctsIncident.Delete();
        }

        internal IEnumerable<IFailedValidationResult> CanAddTranshipment()
        {
            yield break;
        }

        internal NctsTranshipment AddTranshipment()
        {
            var validationErrors = CanAddTranshipment().ToArray();

            if (validationErrors.Length > 0)
                throw new InvalidOperationException(BuildValidationMessage(validationErrors));

            return NctsTranshipment.Create(this);
        }

        public void RemoveTranshipment()
        {
            if (NctsTranshipment.IsBusinessObjectNull())
                return;

            NctsTranshipment.Delete();
        }

        internal void SetupForValidation()
        {
            // Removing before adding keeps exactly one subscription, so repeated calls do not make
            // the relay fire several times per change.
            PropertyChanged -= OnBusinessObjectModified;
            PropertyChanged += OnBusinessObjectModified;

            // Reading the wrapper properties creates the wrappers if needed, so their changes are
            // relayed even if nothing has touched them yet.
            BindToPropertyChangedEntity(EventIncident);
            BindToPropertyChangedEntity(EventTranshipment);
        }

        private void OnBusinessObjectModified(object sender, PropertyChangedEventArgs e)
        {
            // Re-raised with this event as sender instead of the original sender, so listeners see
            // one source whether the row or a wrapper changed; the arguments pass through
            // unchanged.
            if (BusinessObjectModified != null)
                BusinessObjectModified(this, e);
        }

        internal void BindToPropertyChangedEntity(INctsIncident businessObject)
        {
            businessObject.PropertyChanged -= OnBusinessObjectModified;
            businessObject.PropertyChanged += OnBusinessObjectModified;
        }

        internal void BindToPropertyChangedEntity(INctsTranshipment businessObject)
        {
            businessObject.PropertyChanged -= OnBusinessObjectModified;
            businessObject.PropertyChanged += OnBusinessObjectModified;
        }

        internal void UnbindEvents()
        {
            PropertyChanged -= OnBusinessObjectModified;
            // Reading these properties creates any wrapper that was never used; it is then left
            // without a handler.
            EventIncident.PropertyChanged -= OnBusinessObjectModified;
            EventTranshipment.PropertyChanged -= OnBusinessObjectModified;
        }

        #endregion
        #region · Overridden Methods ·

        public override void Delete()
        {
            // The child incident and transhipment rows are deleted before the event row itself.
            NctsIncident.Delete();
            NctsTranshipment.Delete();
            base.Delete();
        }

        #endregion

        #region · Events ·

        /// <summary>
        /// Fires only after SetupForValidation has bound the handlers, for changes on the row or on
        /// either wrapper.
        /// </summary>
        public event Action<object, PropertyChangedEventArgs> BusinessObjectModified;

        #endregion
    }
}
