/*
 * Runs extra validation on an offline import view object, returning failed results.
 */
namespace CYRETIX.Sequoia.Client.Customs.UK.OfflineImportEditor
{
  using System.Collections.Generic;
  using Common.Validation;

  public interface IOliDeclarationCustomValidator
  {
    IEnumerable<FailedValidationResult> DoCustomValidation(OliDeclarationViewObject viewObject);
  }
}
