/*
 * Arrival entity built on the NctsArrival data row; it works through its parent NctsMovement and
 * that movement's NctsDeclarations. CreateArrival is the factory: it sets the starting flags and
 * status, then hands the row to NctsArrivalBuilder. Each Can… method lazily yields failed
 * validation results, and the matching action method materialises them and throws
 * InvalidOperationException if any appear. SetupForValidation and UnbindEvents attach and detach
 * PropertyChanged handlers on the arrival, its events and its destination party, all funnelled
 * into BusinessObjectModified. Delete first resets the movement's status, then either removes a
 * newly added row outright or soft-deletes a saved one.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Collections.Generic;
using FensaFen.Persistence;
using FensaFen.Util;
using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel.Validation;
using CYRETIX.Sequoia.Common.Validation;
using CYRETIX.Sequoia.BusinessObjectModel.DeclarationBuilder;
using CYRETIX.Sequoia.BusinessObjectModel.NctsArrivalValidation;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
  [Serializable]
  public sealed class NctsArrival : NctsArrivalDataRow, IEditableEntity, ICreationDetails, IValidatableBusinessObject, IBadgeCodeProvider
  {
    /// <summary>
    /// Cached wrapper behind DestinationParty, created on first use and then reused by
    /// SetupForValidation and BeforeSave.
    /// </summary>
    private INctsParty m_DestinationParty;

    /// <summary>
    /// Parameterless constructor that chains to the builder constructor with a null DataRowBuilder.
    /// </summary>
    private NctsArrival()
      : this(null)
    {
    
    }

    public NctsArrival(DataRowBuilder pRowBuilder)
      : base(pRowBuilder)
    {
    }

    /// <summary>
    /// No storage of its own: the reference lives on the parent NctsMovement.
    /// </summary>
    public string MovementReferenceNumber
    {
      get
      {
        return NctsMovement.MovementReference;
      }
      set
      {
        // A write goes through only when every declaration on the movement is marked deleted; with
        // no declarations, All returns true, so the write is accepted.
        if(NctsMovement.NctsDeclarations.All(x=>x.IsDeleted))
        {
          NctsMovement.MovementReference = value;
        }
      }
    }

    public NctsArrival Self
    {
      get
      {
        return this;
      }
    }

    public INctsParty DestinationParty
    {
      get
      {
        // Lazy initialisation: the first access builds a wrapper over the Destination party type,
        // and later accesses return the same instance.
        return m_DestinationParty ?? (m_DestinationParty = new NctsPartyWrapper(this, NctsPartyTypeDataRow.Destination(PersistenceManager)));
      }
    }

    public override ArrivalStatus ArrivalStatus
    {
      get
      {
        return base.ArrivalStatus;
      }
      set
      {
        // The status description is cleared whenever a new status is assigned.
        base.ArrivalStatus = value;
        NctsArrivalStatusDescription = null;
      }
    }

    public static NctsArrival CreateArrival(NctsMovement nctsMovement, NctsProfile nctsProfile, ProcedureType nctsProcedureType)
    {
      // Both the movement and the procedure type are checked first; nctsProfile is passed to the
      // builder without a check here.
      Guard.Check.ArgumentIsValidBusinessObject(nctsMovement, "nctsMovement");
      Guard.Check.ArgumentIsValidBusinessObject(nctsProcedureType, "nctsProcedureType");

      var dataManager = nctsMovement.PersistenceManager;
         
      var nctsArrival = Create<NctsArrival>(dataManager);
      nctsArrival.IsDeleted = false;
      // The simplified flag is true only when the given procedure type equals the Simplified row
      // from the same persistence manager.
      nctsArrival.IsSimplifiedProcedure = nctsProcedureType == ProcedureTypeDataRow.Simplified(dataManager);
      nctsArrival.NctsMovement = nctsMovement;
      nctsArrival.ArrivalStatus = ArrivalStatusDataRow.ArrivalCreated(dataManager);
      // The builder runs last, after the movement and the ArrivalCreated status are already set on
      // the new row.
      new NctsArrivalBuilder().BuildArrival(nctsArrival, nctsProfile);
      
      return nctsArrival;
    }
    #region CanDeleteArrival
    /// <summary>
    /// An iterator: CheckStatus runs only when the result is enumerated, and an empty sequence
    /// means deletion is allowed.
    /// </summary>
    public IEnumerable<IFailedValidationResult> CanDeleteArrival()
    {
      var allValidationResult = CheckStatus();
      if (allValidationResult != null)
      {
        yield return allValidationResult;
      }
    }

    private IFailedValidationResult CheckStatus()
    {
      // Deletion is allowed only in the Created, TransmissionFailed and Rejected statuses; any
      // other status gives a failure result.
      if (ArrivalStatus == ArrivalStatusDataRow.ArrivalCreated(PersistenceManager) 
          || ArrivalStatus == ArrivalStatusDataRow.ArrivalTransmissionFailed(PersistenceManager)
          || ArrivalStatus == ArrivalStatusDataRow.ArrivalRejected(PersistenceManager))
      {
        return null;
      }
      return new FailedValidationResult
      {
        ErrorMessage = Properties.Resources.NctsArrivalStatusProhibitsArrivalDeletionErrorMessage,
        ErrorType = FailedValidationType.Error,
        RuleName = "ArrivalStatusPreventsDeletionRule"
      };
    }
    #endregion

    #region Arrival Error Response methods
    public NctsErrorResponse AddErrorResponse()
    {
      return NctsErrorResponse.Create(this);
    }
    #endregion // Arrival Error Response methods

    #region Event methods

    public IEnumerable<IFailedValidationResult> CanAddEvent()
    {
      // Exactly nine existing events yields the maximum-reached failure; an empty result means
      // another event may be added.
      if (NctsEvents.Count == 9)
      {
        yield return new FailedValidationResult
        {
          ErrorMessage = Properties.Resources.NctsArrivalCanAddEventMaximumNumberOfEventsReached,
          ErrorType = FailedValidationType.Error,
          RuleName = "MaximumNumberOfEventsCreated"
        };
      }
    }

    public NctsEvent AddEvent()
    {
      // ToArray forces the lazy check to run now, so the exception is thrown before any event is
      // created.
      var validationResults = CanAddEvent().ToArray();
      if (validationResults.Length > 0)
      {
        throw new InvalidOperationException(BuildValidationMessage(validationResults));
      }
      var unsentEvent = NctsEvent.Create(this);
      // Numbered one above the highest ItemNumber in NctsEvents, so gaps are not refilled: numbers
      // 1, 2 and 4 give 5.
      unsentEvent.ItemNumber = NctsEvents.Max(x => x.ItemNumber) + 1;
      unsentEvent.SetupForValidation();
      return unsentEvent;
    }

    public IEnumerable<IFailedValidationResult> CanRemoveEvent(NctsEvent recordToRemove)
    {
      // Uses the same three statuses that allow arrival deletion to decide whether events may be
      // removed.
      if(ArrivalStatus == ArrivalStatusDataRow.ArrivalCreated(PersistenceManager)
          || ArrivalStatus == ArrivalStatusDataRow.ArrivalRejected(PersistenceManager)
         || ArrivalStatus == ArrivalStatusDataRow.ArrivalTransmissionFailed(PersistenceManager))
      {
        yield break;
      }
      yield return new FailedValidationResult
               {
                 ErrorMessage = Properties.Resources.NctsArrivalStatusPreventEventDeletionErrorMessage,
                 ErrorType = FailedValidationType.Error,
                 RuleName = "ArrivalStatusPreventsEventRemoval"
               };
    }

    public void RemoveEvent(NctsEvent recordToRemove)
    {
      // Membership is checked before status, so a foreign event raises ArgumentException whatever
      // the arrival's status.
      if(!NctsEvents.Contains(recordToRemove))
      {
        throw new ArgumentException(Properties.Resources.NctsEventNotAssociatedWithThisArrivalErrorMessage);
      }

      var validationResults = CanRemoveEvent(recordToRemove).ToArray();
      if (validationResults.Length > 0)
      {
        throw new InvalidOperationException(BuildValidationMessage(validationResults));
      }
      recordToRemove.Delete();
    }
    #endregion

    public void DeleteErrors()
    {
      // Iterates over a copy, so deleting responses does not alter the sequence being enumerated.
      foreach(var nctsDeclarationError in NctsErrorResponses.ToArray())
      {
        nctsDeclarationError.Delete();
      }
    }
    public void SetupForValidation()
    {
      foreach(var nctsEvent in NctsEvents)
      {
        nctsEvent.SetupForValidation();
      }
      BindToPropertyChangedEntity(DestinationParty);

      // Removing the handler before adding it keeps repeated SetupForValidation calls from
      // subscribing it twice.
      PropertyChanged -= OnBusinessObjectModified;
      PropertyChanged += OnBusinessObjectModified;
    }

    public void UnbindEvents()
    {
      foreach (var nctsEvent in NctsEvents)
      {
        nctsEvent.UnbindEvents();
      }
      PropertyChanged -= OnBusinessObjectModified;
    }

    internal void BindToPropertyChangedEntity(INctsParty businessObject)
    {
      businessObject.PropertyChanged -= OnBusinessObjectModified;
      businessObject.PropertyChanged += OnBusinessObjectModified;
    }

    private void OnBusinessObjectModified(object sender, PropertyChangedEventArgs e)
    {
      // Copying the event to a local before the null check means a handler removed in between is
      // not invoked as null. Subscribers receive the arrival as the sender.
      var handler = BusinessObjectModified;      
      if (handler != null)
      {
        handler(this, e);
      }
    }

    #region Validation
    public override IEnumerable<IFailedValidationResult> ValidateThis()
    {
      // Passes four FailedValidationType values in a fixed order to the validation manager; the
      // single-argument overload below passes one chosen type instead.
      return new NctsArrivalValidationManager().PerformValidation(this,
                                                                  FailedValidationType.Error,
                                                                  FailedValidationType.Error,
                                                                  FailedValidationType.Alert,
                                                                  FailedValidationType.Error);
    }

    public override IEnumerable<IFailedValidationResult> ValidateThis(FailedValidationType validationType)
    {
      return new NctsArrivalValidationManager().PerformValidation(this, validationType);
    }
    #endregion

    public event Action<object, PropertyChangedEventArgs> BusinessObjectModified;
    #region Badge Code Provider

    public string SenderBadgeCode
    {
      get
      {
        return DeclarantTradersIdentity;
      }
    }

    public string RecipientBadgeCode
    {
      get
      {
        return "NCTS";
      }
    }
    #endregion
    public override void BeforeSave()
    {
      // The destination wrapper pushes its values to the parent before the base save logic runs.
      DestinationParty.UpdateParent();

      base.BeforeSave();
    }

    public override void Delete()
    {
      // Status reset: no declarations at all, or none live and released, returns the movement to
      // TransitMovementCreated; any non-deleted declaration released for transit sets
      // DeclarationReleasedForTransit.
      if (!NctsMovement.NctsDeclarations.Any())
      {        
        NctsMovement.NctsStatus = NctsStatusDataRow.TransitMovementCreated(PersistenceManager);
      }
      else if (NctsMovement.NctsDeclarations.Any(x => !x.IsDeleted && x.NctsDeclarationStatus == NctsDeclarationStatusDataRow.DeclarationReleasedForTransit(PersistenceManager)))
      {
        NctsMovement.NctsStatus = NctsStatusDataRow.DeclarationReleasedForTransit(PersistenceManager);
      }
      else
      {
        NctsMovement.NctsStatus = NctsStatusDataRow.TransitMovementCreated(PersistenceManager);
      }                  

      NctsMovement.ModifiedOn = DateTime.Now;
      // A row added but never saved is removed with base.Delete and the method returns early,
      // skipping both the reference clearing and the IsDeleted soft delete below.
      if(RowState == DataRowState.Added)
      {
        base.Delete();
        return;
      }
      
      /*Remove the mvt reference when no declaration is appended to the movement in creation state*/
      if (NctsMovement.NctsDeclarations.Count == 0)
      {
        // Clears the reference only when the movement has no declarations at all, deleted ones
        // included.
        NctsMovement.MovementReference = null;
      }
      // Saved rows are soft-deleted: flagged and timestamped, not removed.
      IsDeleted = true;      
      ModifiedOn = DateTime.Now;
    }
  }
}
