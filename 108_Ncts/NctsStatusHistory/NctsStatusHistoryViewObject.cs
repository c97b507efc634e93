/*
 * Wraps a movement status history entity for editing in bound controls. Its properties read and
 * write the entity directly, and each change raises PropertyChanged and marks the object dirty.
 * Choosing a status lookup writes that lookup's description into the entity's Status. Validate
 * runs the entity's own validation and stores the errors and the result. It raises the IsValid
 * change either directly or queued onto a given UI context.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using CYRETIX.Common;
using CYRETIX.Sequoia.Common.AopPatterns.Common;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Ncts;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand;
using CYRETIX.Common.Winforms;

namespace CYRETIX.Sequoia.Client.Ncts.NctsStatusHistory
{
  public class NctsStatusHistoryViewObject : IHasDirtyData, ISequoiaEntityWrapper, INotifyPropertyChanged
  {
    private readonly IMovementStatusHistory m_MovementStatusHistory;
    private NctsStatusViewObject m_NctsStatusLookup;

    public ISequoiaEntity WrappedEntity
    {
      get { return m_MovementStatusHistory; }
    }

    public bool? IsValid { get; set; }

    public bool IsValidated { get; set; }

    public IList<IValidationError> ValidationErrors { get; set; }

    public bool IsDirty { get; set; }

    public string Status
    {
      get
      {
        return m_MovementStatusHistory.Status;
      }

      set
      {
        m_MovementStatusHistory.Status = value;

        OnPropertyChanged("Status");
      }
    }

    public string Details
    {
      get
      {
        return m_MovementStatusHistory.Details;
      }

      set
      {
        m_MovementStatusHistory.Details = value;

        OnPropertyChanged("Details");
      }
    }

    /// <summary>
    /// Assigning the current value returns early. For example, setting the same DateTime twice
    /// raises one event, and the second assignment leaves IsDirty untouched.
    /// </summary>
    public DateTime Timestamp
    {
      get
      {
        return m_MovementStatusHistory.EventTime;
      }

      set
      {
        if (value == m_MovementStatusHistory.EventTime)
          return;
        
        m_MovementStatusHistory.EventTime = value;
        OnPropertyChanged(Utilities.GetMemberName<NctsStatusHistoryViewObject>(x => x.Timestamp));
      }
    }

    public NctsStatusViewObject NctsStatusLookup
    {
      get
      {
        return m_NctsStatusLookup;
      }

      // A null lookup sets Status to null. Only the NctsStatusLookup change is raised, not a
      // Status change, although the entity's Status text changes too.
      set
      {
        m_NctsStatusLookup = value;
        m_MovementStatusHistory.Status = value == null
                                           ? null
                                           : value.Description;
        OnPropertyChanged("NctsStatusLookup");
      }
    }

    public IList<NctsStatusViewObject> AvailableStatuses { get; set; }

    public NctsStatusHistoryViewObject(IMovementStatusHistory movementStatusHistory)
    {
      m_MovementStatusHistory = movementStatusHistory;
    }

    public void SetTimestamp(DateTime timestamp)
    {
      Timestamp = timestamp;
    }

    /// <summary>
    /// When IsValidated is true, this returns the stored errors without validating again. Otherwise
    /// IsValid becomes true exactly when the error list is empty. The IsValid event is raised
    /// directly rather than through OnPropertyChanged, so validation does not mark the object
    /// dirty.
    /// </summary>
    public IList<IValidationError> Validate(ValidationContext context, ISynchronizeInvoke uiContext)
    {
      if (IsValidated) return ValidationErrors; //return the errors from the last validation

      ValidationErrors = WrappedEntity.Validate(context).ToList();
      IsValid = !ValidationErrors.Any();

      if (PropertyChanged != null)
      {
        if (uiContext != null)
        {
          uiContext.SafeInvokeAsync(x => PropertyChanged(this, new PropertyChangedEventArgs(this.GetMemberName(y => y.IsValid))));
        }
        else
        {
          PropertyChanged(this, new PropertyChangedEventArgs(this.GetMemberName(x => x.IsValid)));
        }
      }
      return ValidationErrors;
    }

    /// <summary>
    /// Every notified change also sets IsDirty, including setters that store a value equal to the
    /// old one, except Timestamp.
    /// </summary>
    private void OnPropertyChanged(string propertyName)
    {
      if (PropertyChanged != null)
        PropertyChanged(this, new PropertyChangedEventArgs(propertyName));

      IsDirty = true;
    }

    public event PropertyChangedEventHandler PropertyChanged;
  }
}
