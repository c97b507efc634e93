/*
 * Represents a guarantee reference row and controls changes to its validity limitations. Adding or
 * removing a limitation first runs the matching Can... check, and any failures become an
 * InvalidOperationException built by BuildValidationMessage. New limitations are bound to the
 * declaration header's event handling, and removed ones are unbound before they are deleted.
 * Deleting the reference deletes its limitations before the row itself.
 */
namespace CYRETIX.Sequoia.BusinessObjectModel {
  using System;
  using System.Linq;
  using System.Collections.Generic;

  using CYRETIX.Sequoia.BusinessObjectModel.Properties;
  using CYRETIX.Sequoia.Common;
  using CYRETIX.Sequoia.Common.Validation;
  using FensaFen.Persistence;

  [Serializable]
  public sealed class GuaranteeReference : GuaranteeReferenceDataRow {
    private GuaranteeReference() : this((System.Data.DataRowBuilder) null) { }

    public GuaranteeReference(System.Data.DataRowBuilder pRowBuilder) : base(pRowBuilder) { }
    
    /// <summary>
    /// Builds the row with the guarantee's persistence manager and then links it to that guarantee;
    /// the other methods reach the declaration through Guarantee.NctsDeclarationHeader.
    /// </summary>
    internal new static GuaranteeReference Create(Guarantee guarantee) {
        GuaranteeReference guaranteeReference = CYRETIXBusinessObject.Create<GuaranteeReference>(guarantee.PersistenceManager);
        guaranteeReference.Guarantee = guarantee;
        return guaranteeReference;
    }

    /// <summary>
    /// This is an iterator, so the count is read only when the result is enumerated. It yields one
    /// error once 99 limitations exist and nothing otherwise.
    /// </summary>
    public IEnumerable<IFailedValidationResult> CanAddGuaranteeLimitation() {
        if (GuaranteeValidityLimitations.Count == 99)
          yield return new FailedValidationResult {
            RuleName = "MaximumNumberOfGuaranteeLimitationsCreated",
            ErrorMessage = Resources.NctsGuaranteeReferenceMaximumNumberOfValidityLimitationsReached,
            ErrorType = FailedValidationType.Error
          };
    }

    public GuaranteeValidityLimitation AddNewLimitation() {
        // ToArray forces the lazy check to run now, and an empty array means the add may go ahead.
        IFailedValidationResult[] validationFailures = CanAddGuaranteeLimitation().ToArray();
        if (validationFailures.Length != 0) throw new InvalidOperationException(BuildValidationMessage(validationFailures));
        var result = GuaranteeValidityLimitation.Create(this);
        // RemoveGuaranteeValidityLimitation undoes this binding with UnbindEvents.
        Guarantee.NctsDeclarationHeader.BindToPropertyChangedEntity(result);
        return result;
    }

    public IEnumerable<IFailedValidationResult> CanRemoveValidityLimitation(GuaranteeValidityLimitation limitationToRemove) {
        var declaration = Guarantee.NctsDeclarationHeader.NctsDeclaration;
        // Removal is allowed only while the declaration status is created, rejected or
        // transmission failed, and any other status yields one error. The limitation argument is
        // not inspected.
        if (declaration.NctsDeclarationStatus != NctsDeclarationStatusDataRow.DeclarationCreated(PersistenceManager) && declaration.NctsDeclarationStatus != NctsDeclarationStatusDataRow.DeclarationRejected(PersistenceManager) && declaration.NctsDeclarationStatus != NctsDeclarationStatusDataRow.DeclarationTransmissionFailed(PersistenceManager))
          yield return new FailedValidationResult {
            RuleName = "DeclarationStatusPreventsGuaranteeValidityLimitationRemoval",
            ErrorMessage = Resources.NctsDeclarationStatusPreventGuaranteeValidityLimitationDeletionErrorMessage,
            ErrorType = FailedValidationType.Error
          };
    }

    public void RemoveGuaranteeValidityLimitation(GuaranteeValidityLimitation recordToRemove) {
        // Membership is checked before the status rule, so a limitation from another reference
        // raises ArgumentException, not InvalidOperationException.
        if (!GuaranteeValidityLimitations.Contains(recordToRemove)) throw new ArgumentException(Resources.NctsGuaranteeValidityLimitationNotAssociatedWithThisGuaranteeReferenceErrorMessage);
        var validationFailures = CanRemoveValidityLimitation(recordToRemove).ToArray();
        if (validationFailures.Length != 0) throw new InvalidOperationException(BuildValidationMessage(validationFailures));
        var guaranteeNctsDeclarationHeader = Guarantee.NctsDeclarationHeader;
        // The header is unbound before Delete, so it no longer handles events from the deleted
        // row.
        guaranteeNctsDeclarationHeader.UnbindEvents(recordToRemove);
        recordToRemove.Delete();
    }

    public override void Delete() {
        DeleteChildEntities(GuaranteeValidityLimitations);
        base.Delete();
    }

    private static void DeleteChildEntities<TBusinessObject>(IEnumerable<TBusinessObject> valuesToDelete) where TBusinessObject : Entity {
      // The loop runs over a snapshot, so a Delete that changes the source collection does not
      // disturb the enumeration.
      foreach (var value in valuesToDelete.ToArray()) value.Delete();
    }
  }
}
