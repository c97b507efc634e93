/*
 * Keeps editable copies of an NCTS event's incident data (information, endorsement details and
 * seals) in step with the parent event's incident object. Each property setter stores the value
 * locally and asks ManageWrappedObjectLifeTime whether the incident should exist. It then writes
 * the value through to the parent's incident if one exists and raises PropertyChanged. The parent
 * gains an incident when the first field becomes non-empty and loses it when every field and the
 * seal list are empty again. The constructor fills the local state from the parent's incident, or
 * clears it when there is none.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using CYRETIX.Common;
using CYRETIX.Sequoia.Common.Validation;
using FensaFen.Persistence;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
  public class NctsIncidentWrapper : INctsIncident, INotifyPropertyChanged
  {
    #region Fields

    private string m_IncidentInformation;
    private string m_EndorsementAuthority;
    private string m_EndorsementPlace;
    private Country m_EndorsementCountry;
    private DateTime? m_EndorsementDate;

    /// <summary>
    /// The event whose incident this wrapper mirrors and creates or removes; it is fixed at
    /// construction.
    /// </summary>
    private readonly NctsEvent m_ParentEvent;

    #endregion

    #region Properties

    public string IncidentInformation
    {
      get { return m_IncidentInformation; }
      // The lifetime check runs before the write-through, so setting the first value creates the
      // incident in time to receive it. Clearing the last value removes the incident, so the write
      // is skipped.
      set
      {
        m_IncidentInformation = value;
        ManageWrappedObjectLifeTime();
        if (!m_ParentEvent.NctsIncident.IsBusinessObjectNull())
        {
          m_ParentEvent.NctsIncident.Information = m_IncidentInformation;
        }
        RaisePropertyChangedEvent(this.GetMemberName(x => x.IncidentInformation));
      }
    }

    public string EndorsementAuthority
    {
      get { return m_EndorsementAuthority; }
      set
      {
        m_EndorsementAuthority = value;
        ManageWrappedObjectLifeTime();
        if (!m_ParentEvent.NctsIncident.IsBusinessObjectNull())
        {
          m_ParentEvent.NctsIncident.EndorsementAuthority = m_EndorsementAuthority;
        }
        RaisePropertyChangedEvent(this.GetMemberName(x => x.EndorsementAuthority));
      }
    }

    public string EndorsementPlace
    {
      get { return m_EndorsementPlace; }
      set
      {
        m_EndorsementPlace = value;
        ManageWrappedObjectLifeTime();
        if (!m_ParentEvent.NctsIncident.IsBusinessObjectNull())
        {
          m_ParentEvent.NctsIncident.EndorsementPlace = m_EndorsementPlace;
        }
        RaisePropertyChangedEvent(this.GetMemberName(x => x.EndorsementPlace));
      }
    }

    public Country EndorsementCountry
    {
      get { return m_EndorsementCountry; }
      set
      {
        // A null country is stored as the persistence manager's null entity, so IsIncidentRequired
        // can test it with IsBusinessObjectNull.
        m_EndorsementCountry = value ?? m_ParentEvent.PersistenceManager.GetNullEntity<Country>();
        ManageWrappedObjectLifeTime();
        if (!m_ParentEvent.NctsIncident.IsBusinessObjectNull())
        {
          m_ParentEvent.NctsIncident.EndorsementCountry = m_EndorsementCountry;
        }
        RaisePropertyChangedEvent(this.GetMemberName(x => x.EndorsementCountry));
      }
    }

    public DateTime? EndorsementDate
    {
      get { return m_EndorsementDate; }
      set
      {
        m_EndorsementDate = value;
        ManageWrappedObjectLifeTime();
        if (!m_ParentEvent.NctsIncident.IsBusinessObjectNull())
        {
          m_ParentEvent.NctsIncident.EndorsementDate = m_EndorsementDate;
        }
        RaisePropertyChangedEvent(this.GetMemberName(x => x.EndorsementDate));
      }
    }

    private readonly List<NctsIncidentSeal> m_NctsIncidentSeals = new List<NctsIncidentSeal>();

    /// <summary>
    /// Each read wraps the live seal list in a new read-only view, so later adds and removes show
    /// through it.
    /// </summary>
    public ReadOnlyCollection<NctsIncidentSeal> NctsIncidentSeals
    {
      get { return new ReadOnlyCollection<NctsIncidentSeal>(m_NctsIncidentSeals); }
    }

    #endregion

    #region Constructor

    public NctsIncidentWrapper(NctsEvent parentEvent)
    {
      m_ParentEvent = parentEvent;

      SetUpWrapper();
    }

    #endregion

    #region Methods

    #region Public

    /// <summary>
    /// When the parent has no incident, the check runs against a fresh incident from
    /// NctsIncident.Create rather than the parent's.
    /// </summary>
    public IEnumerable<IFailedValidationResult> CanAddSeal()
    {
      var incident = m_ParentEvent.NctsIncident.IsBusinessObjectNull() ? NctsIncident.Create(m_ParentEvent) : m_ParentEvent.NctsIncident;

      return incident.CanAddSeal();
    }

    public NctsIncidentSeal AddSeal()
    {
      var incident = m_ParentEvent.NctsIncident.IsBusinessObjectNull() ? NctsIncident.Create(m_ParentEvent) : m_ParentEvent.NctsIncident;

      // The seal is created by the incident and then mirrored in the local list, keeping both
      // lists in step.
      var newSeal = incident.AddSeal();

      m_NctsIncidentSeals.Add(newSeal);

      return newSeal;
    }

    public IEnumerable<IFailedValidationResult> CanRemoveSeal(NctsIncidentSeal sealToRemove)
    {
      var incident = m_ParentEvent.NctsIncident.IsBusinessObjectNull() ? NctsIncident.Create(m_ParentEvent) : m_ParentEvent.NctsIncident;

      return incident.CanRemoveSeal(sealToRemove);
    }

    public void RemoveSeal(NctsIncidentSeal sealToRemove)
    {
      var incident = m_ParentEvent.NctsIncident.IsBusinessObjectNull() ? NctsIncident.Create(m_ParentEvent) : m_ParentEvent.NctsIncident;

      // The seal leaves the incident first, then the local list, and only then is the lifetime
      // checked. Removing the last seal while every text field, the country and the date are empty
      // makes the parent drop its incident.
      incident.RemoveSeal(sealToRemove);

      m_NctsIncidentSeals.Remove(sealToRemove);

      ManageWrappedObjectLifeTime();
    }

    /// <summary>
    /// Resets only the local copies: the parent's incident is not touched and no PropertyChanged
    /// events are raised.
    /// </summary>
    public void Clear()
    {
      m_IncidentInformation = string.Empty;
      m_EndorsementAuthority = string.Empty;
      m_EndorsementPlace = string.Empty;
      m_EndorsementCountry = m_ParentEvent.PersistenceManager.GetNullEntity<Country>();
      m_EndorsementDate = null;
      m_NctsIncidentSeals.Clear();
    }

    #endregion

    #region Private

    private void SetUpWrapper()
    {
      // With no incident on the parent, the wrapper starts from the same empty state that Clear
      // produces.
      if (m_ParentEvent.NctsIncident.IsBusinessObjectNull())
      {
        Clear();
        return;
      }

      m_IncidentInformation = m_ParentEvent.NctsIncident.Information;
      m_EndorsementAuthority = m_ParentEvent.NctsIncident.EndorsementAuthority;
      m_EndorsementPlace = m_ParentEvent.NctsIncident.EndorsementPlace;
      m_EndorsementCountry = m_ParentEvent.NctsIncident.EndorsementCountry;
      m_EndorsementDate = m_ParentEvent.NctsIncident.EndorsementDate;

      // The seals are copied into the local list one by one, so later changes to either list do
      // not affect the other.
      foreach (var seal in m_ParentEvent.NctsIncident.NctsIncidentSeals)
      {
        m_NctsIncidentSeals.Add(seal);
      }
    }

    // note this is a violation of DDD, but thats ok for nctsincident
    private void ManageWrappedObjectLifeTime()
    {
      // AddIncident runs only when the incident is needed and absent, and RemoveIncident only when
      // it is not needed and present. In every other case nothing changes.
      var incidentRequired = IsIncidentRequired();

      if (incidentRequired && m_ParentEvent.NctsIncident.IsBusinessObjectNull())
      {
        m_ParentEvent.AddIncident();
        return;
      }
      
      if (!incidentRequired && !m_ParentEvent.NctsIncident.IsBusinessObjectNull())
      {
        m_ParentEvent.RemoveIncident();
      }
    }

    private bool IsIncidentRequired()
    {
      // The incident is needed if any single value is set. For example, with all text empty, no
      // country and no date but one seal, this returns true.
      if (string.IsNullOrEmpty(m_IncidentInformation)
        && string.IsNullOrEmpty(m_EndorsementAuthority)
        && string.IsNullOrEmpty(m_EndorsementPlace)
        && m_EndorsementCountry.IsBusinessObjectNull()
        && !m_EndorsementDate.HasValue
        && m_NctsIncidentSeals.Count == 0)
      {
        return false;
      }

      return true;
    }

    private void RaisePropertyChangedEvent(string name)
    {
      // Copying the handler first means a subscriber removed between the null check and the call
      // cannot cause a null invocation.
      var handler = PropertyChanged;
      if (handler != null)
      {
        handler(this, new PropertyChangedEventArgs(name));
      }
    }

    #endregion

    #endregion

    #region Events

    public event PropertyChangedEventHandler PropertyChanged;

    #endregion
  }
}
