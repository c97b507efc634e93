/*
 * Creates a training-mode copy of an existing declaration and a TrainingModeEntry that links the
 * original to the copy. Create clones the declaration, remaps the clone's subdivision code and
 * recreates the FEC failures on the copy's header and items. It then builds the entry, generates a
 * training-mode DUCR and copies the acceptance time and creator. Both the clone and the entry are
 * made with the original's persistence manager.
 */
using System;
using System.Linq;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using FensaFen.Persistence;

namespace CYRETIX.Sequoia.BusinessObjectModel {
  [Serializable]
  public sealed class TrainingModeEntry : TrainingModeEntryDataRow {
    private TrainingModeEntry() : this(null) {
    }

    public TrainingModeEntry(System.Data.DataRowBuilder pRowBuilder) : base(pRowBuilder) {
    }

    public static TrainingModeEntry Create(Declaration originalDeclaration) {
      PersistenceManager pm = originalDeclaration.PersistenceManager;

      Declaration trainingModeDeclaration = BusinessObjectCloner.CloneDeclaration(originalDeclaration, pm);
      // Only a non-null subdivision is remapped, and its code is upper-cased and trimmed first, so
      // " coa " takes the same branch as "COA".
      if (!BusinessObjectFunctions.IsBusinessObjectNull(originalDeclaration.SadHeader.SubDivision)) {
        trainingModeDeclaration.SadHeader.SubDivision =
          DetermineSubDivision(originalDeclaration.PersistenceManager,
                               originalDeclaration.SadHeader.SubDivision.SubDivision.ToUpper().Trim());
      }

      // Must run after cloning because it finds the clone's items by item number.
      AddFecFailures(originalDeclaration, trainingModeDeclaration);

      TrainingModeEntry trainingModeEntry = Create<TrainingModeEntry>(pm);
      trainingModeEntry.OriginalDeclaration = originalDeclaration;
      trainingModeEntry.TrainingModeDeclaration = trainingModeDeclaration;
      // Runs after the entry holds both declarations and is given the original and the copy.
      DeclarationBehaviour.GenerateDucr.GenerateTrainingModeDucr(originalDeclaration, trainingModeDeclaration);

      trainingModeDeclaration.AcceptanceTime = originalDeclaration.AcceptanceTime;
      // If ModifiedBy has a value, the copy is credited to that user; otherwise it keeps the
      // original's CreatedBy.
      trainingModeDeclaration.CreatedBy = originalDeclaration.ModifiedBy.HasValue
                                            ? originalDeclaration.ModifiedBy.Value
                                            : originalDeclaration.CreatedBy;
      return trainingModeEntry;
    }

    private static void AddFecFailures(Declaration originalDeclaration, Declaration trainingModeDeclaration) {
      foreach (FecFailure originalFecFailure in originalDeclaration.SadHeader.FecFailures) {
        FecFailure.Create(originalFecFailure.FecInstruction, trainingModeDeclaration.SadHeader);
      }

      foreach (DeclarationItem originalDeclarationItem in originalDeclaration.SadHeader.DeclarationItems) {
        // First throws InvalidOperationException when the clone has no item with this ItemNumber,
        // so every original item number must exist in the clone; if numbers repeat, the failures
        // go to the first match.
        DeclarationItem declarationItem =
          trainingModeDeclaration.SadHeader.DeclarationItems.First(x => x.ItemNumber == originalDeclarationItem.ItemNumber);
        foreach (FecFailure originalFecFailure in originalDeclarationItem.FecFailures) {
          FecFailure.Create(originalFecFailure.FecInstruction, declarationItem);
        }
      }
    }

    /// <summary>
    /// Maps nine codes to replacements (for example COA to COD, EUC to EUF, IMG to IMH) and looks
    /// up any other code unchanged; matching is exact and case-sensitive, which is why Create
    /// normalizes the code first.
    /// </summary>
    public static SubDivision DetermineSubDivision(PersistenceManager manager, string subDivisionCode) {
      switch (subDivisionCode) {
        case "COA":
          return LookupSubDivision(manager, "COD");
        case "COC":
          return LookupSubDivision(manager, "COF");
        case "COG":
          return LookupSubDivision(manager, "COH");
        case "EUA":
          return LookupSubDivision(manager, "EUD");
        case "EUC":
          return LookupSubDivision(manager, "EUF");
        case "EUG":
          return LookupSubDivision(manager, "EUH");
        case "IMA":
          return LookupSubDivision(manager, "IMD");
        case "IMC":
          return LookupSubDivision(manager, "IMF");
        case "IMG":
          return LookupSubDivision(manager, "IMH");
        default:
          return LookupSubDivision(manager, subDivisionCode);
      }
    }

    private static SubDivision LookupSubDivision(PersistenceManager manager, string subDivisionCode) {
      return manager.GetEntity<SubDivision>((IEntityQuery)SubDivisionQueries.GetSubDivisionbyCode(subDivisionCode));
    }
  }
}
