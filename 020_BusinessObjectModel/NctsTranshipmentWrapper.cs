/*
 * Keeps editable copies of a transhipment's fields and containers for an NctsEvent, and keeps the
 * event's transhipment record in step with them. The constructor loads these copies from the
 * event's current transhipment, or resets them when there is none. Each property setter stores its
 * value, then calls ManageWrappedObjectLifeTime. That method adds a transhipment to the event when
 * any copy holds data and removes it when all are empty. The setter then copies the value onto the
 * transhipment if one exists, and finally raises PropertyChanged. Container calls go to the
 * event's transhipment, or to one made by NctsTranshipment.Create when the event has none.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq.Expressions;
using CYRETIX.Common;
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
    /// <summary>
    /// Provides a wrapper around BusinessObject <see cref="NctsTranshipment"/>.
    /// </summary>
    public class NctsTranshipmentWrapper : INctsTranshipment, INotifyPropertyChanged
    {
        /// <summary>
        /// These copies, together with the container list, are what IsTranshipmentRequired
        /// inspects, so they decide whether the event keeps a transhipment. Getters return these
        /// copies, not the live record.
        /// </summary>
        private string m_TransportIdentity;
        private Country m_TransportCountry;
        private string m_EndorsementAuthority;
        private string m_EndorsementPlace;
        private Country m_EndorsementCountry;
        private DateTime? m_EndorsementDate;

        /// <summary>
        /// Readonly. Every member reads m_ParentEvent.NctsTranshipment afresh, so no transhipment
        /// reference is cached. A null event makes the constructor throw NullReferenceException in
        /// SetUpWrapper.
        /// </summary>
        private readonly NctsEvent m_ParentEvent;

        /// <summary>
        /// <see cref="NctsTranshipment.TransportIdentity"/>.
        /// </summary>
        public string TransportIdentity
        {
            get { return m_TransportIdentity; }
            set
            {
                // The field is stored before ManageWrappedObjectLifeTime runs, so the required
                // check sees the new value. For example, if every field is empty and "X" is
                // assigned, the check finds data, AddTranshipment is called, and the check below
                // then copies "X" onto the new transhipment if the event now has one.
                this.m_TransportIdentity = value;
                ManageWrappedObjectLifeTime();
                /* If there is a transhipment record then change the Transport Identity on this
                 * Transhipment too.
                 * */
                if (!m_ParentEvent.NctsTranshipment.IsBusinessObjectNull())
                    m_ParentEvent.NctsTranshipment.TransportIdentity = m_TransportIdentity;
                RaisePropertyChangedEvent(this.GetMemberName(x => x.TransportIdentity));
            }
        }

        /// <summary>
        /// <see cref="NctsTranshipment.TransportCountry"/>.
        /// </summary>
        public Country TransportCountry
        {
            get { return m_TransportCountry; }
            set
            {
                // Null is replaced by the persistence manager's null Country entity, so the field
                // never holds null. IsTranshipmentRequired then sees it as empty through
                // IsBusinessObjectNull.
                m_TransportCountry = value ?? m_ParentEvent.PersistenceManager.GetNullEntity<Country>();
                ManageWrappedObjectLifeTime();
                /* If there is a transhipment record then change the Transport Country on this
                 * Transhipment too.
                 * */
                if (!m_ParentEvent.NctsTranshipment.IsBusinessObjectNull())
                    m_ParentEvent.NctsTranshipment.TransportCountry = m_TransportCountry;
                RaisePropertyChangedEvent(this.GetMemberName(x => x.TransportCountry));
            }
        }

        /// <summary>
        /// <see cref="NctsTranshipment.EndorsementAuthority"/>.
        /// </summary>
        public string EndorsementAuthority
        {
            get { return m_EndorsementAuthority; }
            set
            {
                m_EndorsementAuthority = value;
                ManageWrappedObjectLifeTime();
                /* If there is a transhipment record then change the Endorsement Authority on this
                 * Transhipment too.
                 * */
                if (!m_ParentEvent.NctsTranshipment.IsBusinessObjectNull())
                    m_ParentEvent.NctsTranshipment.EndorsementAuthority = m_EndorsementAuthority;
                RaisePropertyChangedEvent(this.GetMemberName(x => x.EndorsementAuthority));
            }
        }

        /// <summary>
        /// <see cref="NctsTranshipment.EndorsementPlace"/>.
        /// </summary>
        public string EndorsementPlace
        {
            get { return m_EndorsementPlace; }
            set
            {
                m_EndorsementPlace = value;
                ManageWrappedObjectLifeTime();
                /* If there is a transhipment record then change the Endorsement Place on this
                 * Transhipment too.
                 * */
                if (!m_ParentEvent.NctsTranshipment.IsBusinessObjectNull())
                    m_ParentEvent.NctsTranshipment.EndorsementPlace = m_EndorsementPlace;
                RaisePropertyChangedEvent(this.GetMemberName(x => x.EndorsementPlace));
            }
        }

        /// <summary>
        /// <see cref="NctsTranshipment.EndorsementCountry"/>.
        /// </summary>
        public Country EndorsementCountry
        {
            get { return m_EndorsementCountry; }
            set
            {
                // Same null substitution as TransportCountry, so clearing the country counts as
                // empty for the lifetime check.
                m_EndorsementCountry = value
                                       ?? m_ParentEvent.PersistenceManager.GetNullEntity<Country>();
                ManageWrappedObjectLifeTime();
                /* If there is a transhipment record then change the Endorsement Country on this
                 * Transhipment too.
                 * */
                if (!m_ParentEvent.NctsTranshipment.IsBusinessObjectNull())
                    m_ParentEvent.NctsTranshipment.EndorsementCountry = m_EndorsementCountry;
                RaisePropertyChangedEvent(this.GetMemberName(x => x.EndorsementCountry));
            }
        }

        /// <summary>
        /// <see cref="NctsTranshipment.EndorsementDate"/>.
        /// </summary>
        public DateTime? EndorsementDate
        {
            get { return m_EndorsementDate; }
            set
            {
                m_EndorsementDate = value;
                // Clearing the last non-empty value makes the transhipment unnecessary, so
                // RemoveTranshipment runs and the copy below is skipped once the event has no
                // transhipment.
                ManageWrappedObjectLifeTime();
                /* If there is a transhipment record then change the Endorsement Date on this
                 * Transhipment too.
                 * */
                if (!m_ParentEvent.NctsTranshipment.IsBusinessObjectNull())
                    m_ParentEvent.NctsTranshipment.EndorsementDate = m_EndorsementDate;
                RaisePropertyChangedEvent(this.GetMemberName(x => x.EndorsementDate));
            }
        }

        /// <summary>
        /// <see cref="NctsTranshipment.NctsTranshipmentContainers"/>.
        /// </summary>
        public ReadOnlyCollection<NctsTranshipmentContainer> NctsTranshipmentContainers
        {
            // A new ReadOnlyCollection wraps the live list on each call. It is a view, not a copy,
            // so containers added later also appear through a collection returned earlier.
            get { return new ReadOnlyCollection<NctsTranshipmentContainer>(m_NctsTranshipmentContainers); }
        }

        /// <summary>
        /// Mirrors the transhipment's containers. A non-zero count alone makes a transhipment
        /// required.
        /// </summary>
        private readonly List<NctsTranshipmentContainer> m_NctsTranshipmentContainers =
            new List<NctsTranshipmentContainer>();

        /// <summary>
        /// Initializes a new instance of the <see cref="NctsTranshipmentWrapper"/> class.
        /// </summary>
        /// <param name="parentEvent">The event to which this transhipment belongs.</param>
        public NctsTranshipmentWrapper(NctsEvent parentEvent)
        {
            m_ParentEvent = parentEvent;
            // The parent must be assigned first, because SetUpWrapper reads it.
            SetUpWrapper();
        }

        /// <summary>
        /// Clears the data backing this wrapper.
        /// </summary>
        public void Clear()
        {
            // Resets the copies directly, without calling ManageWrappedObjectLifeTime or raising
            // PropertyChanged, so an existing transhipment on the event is left in place. The
            // countries get null entities rather than null.
            m_TransportIdentity = string.Empty;
            m_TransportCountry = m_ParentEvent.PersistenceManager.GetNullEntity<Country>();
            m_EndorsementAuthority = string.Empty;
            m_EndorsementPlace = string.Empty;
            m_EndorsementCountry = m_ParentEvent.PersistenceManager.GetNullEntity<Country>();
            m_EndorsementDate = null;
            m_NctsTranshipmentContainers.Clear();
        }

        /// <summary>
        /// <see cref="NctsTranshipment.CanAddContainer"/>.
        /// </summary>
        public IEnumerable<IFailedValidationResult> CanAddContainer()
        {
            // When the event has no transhipment, the check runs on a new one from
            // NctsTranshipment.Create.
            var tp =
                m_ParentEvent.NctsTranshipment.IsBusinessObjectNull()
                    ? NctsTranshipment.Create(m_ParentEvent)
                    : m_ParentEvent.NctsTranshipment;
            return tp.CanAddContainer();
        }

        /// <summary>
        /// <see cref="NctsTranshipment.AddContainer"/>.
        /// </summary>
        public NctsTranshipmentContainer AddContainer()
        {
            var tp =
                m_ParentEvent.NctsTranshipment.IsBusinessObjectNull()
                    ? NctsTranshipment.Create(m_ParentEvent)
                    : m_ParentEvent.NctsTranshipment;
            // The container is added both to the transhipment and to the local list.
            // ManageWrappedObjectLifeTime is not called here, unlike in RemoveContainer.
            var newCont = tp.AddContainer();
            m_NctsTranshipmentContainers.Add(newCont);
            return newCont;
        }

        /// <summary>
        /// <see cref="NctsTranshipment.CanRemoveContainer"/>.
        /// </summary>
        public IEnumerable<IFailedValidationResult> CanRemoveContainer(NctsTranshipmentContainer
                                                                           containerToRemove)
        {
            var tp =
                m_ParentEvent.NctsTranshipment.IsBusinessObjectNull()
                    ? NctsTranshipment.Create(m_ParentEvent)
                    : m_ParentEvent.NctsTranshipment;
            return tp.CanRemoveContainer(containerToRemove);
        }

        /// <summary>
        /// <see cref="NctsTranshipment.RemoveContainer"/>.
        /// </summary>
        public void RemoveContainer(NctsTranshipmentContainer containerToRemove)
        {
            var tp =
                m_ParentEvent.NctsTranshipment.IsBusinessObjectNull()
                    ? NctsTranshipment.Create(m_ParentEvent)
                    : m_ParentEvent.NctsTranshipment;
            tp.RemoveContainer(containerToRemove);
            m_NctsTranshipmentContainers.Remove(containerToRemove);
            // Runs after the list shrinks. If that was the last container and every field is
            // empty, the event's transhipment is removed.
            ManageWrappedObjectLifeTime();
        }

        private void ManageWrappedObjectLifeTime()
        {
            // Computed once, so both branches below use the same answer.
            bool isTranshipmentRequired = IsTranshipmentRequired();

            if (isTranshipmentRequired && m_ParentEvent.NctsTranshipment.IsBusinessObjectNull())
            {
                // Create a new transhipment. 
                m_ParentEvent.AddTranshipment();
                // Returning after creation skips the removal branch. Both conditions cannot hold
                // together anyway, since they test opposite required values.
                return;
            }

            if (!isTranshipmentRequired && !m_ParentEvent.NctsTranshipment.IsBusinessObjectNull())
            {
                // Remove this transhipment.
                m_ParentEvent.RemoveTranshipment();
            }
        }

        private bool IsTranshipmentRequired()
        {
            // Negates "everything empty". For example, with only EndorsementDate set, HasValue is
            // true, the inner conjunction is false, and a transhipment is required.
            return !(string.IsNullOrEmpty(m_TransportIdentity) &&
                     m_TransportCountry.IsBusinessObjectNull() &&
                     string.IsNullOrEmpty(m_EndorsementAuthority) &&
                     string.IsNullOrEmpty(m_EndorsementPlace) &&
                     m_EndorsementCountry.IsBusinessObjectNull() &&
                     !m_EndorsementDate.HasValue &&
                     m_NctsTranshipmentContainers.Count == 0);
        }

        private void SetUpWrapper()
        {
            if (m_ParentEvent.NctsTranshipment.IsBusinessObjectNull())
            {
                // With no transhipment, Clear fills the copies with empty strings and null
                // entities, so later IsBusinessObjectNull and IsNullOrEmpty checks have values to
                // test.
                Clear();
                return;
            }
            // This snapshot is taken once. Later changes made directly on the transhipment do not
            // appear in this wrapper's getters.
            m_TransportIdentity = m_ParentEvent.NctsTranshipment.TransportIdentity;
            m_TransportCountry = m_ParentEvent.NctsTranshipment.TransportCountry;
            m_EndorsementAuthority = m_ParentEvent.NctsTranshipment.EndorsementAuthority;
            m_EndorsementPlace = m_ParentEvent.NctsTranshipment.EndorsementPlace;
            m_EndorsementCountry = m_ParentEvent.NctsTranshipment.EndorsementCountry;
            m_EndorsementDate = m_ParentEvent.NctsTranshipment.EndorsementDate;
            // Copies the current containers into the local list, so its count reflects them in
            // IsTranshipmentRequired.
            foreach (var tc in m_ParentEvent.NctsTranshipment.NctsTranshipmentContainers)
            {
                m_NctsTranshipmentContainers.Add(tc);
            }
        }

        #region INotifyPropertyChanged Members

        /// <summary>
        /// Occurs when a property value changes.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        private void RaisePropertyChangedEvent(string name)
        {
            // With no subscribers the event field is null, so the null check avoids a
            // NullReferenceException.
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(name));
        }

        #endregion
    }
}
