/*
 * Rejects a header that carries an authorised location of goods code unless its procedure type is
 * the simplified procedure. An unset procedure type does not exempt the header, so the code must
 * then be blank.
 */
using CYRETIX.Sequoia.Common.Validation;
using CYRETIX.Sequoia.BusinessObjectModel.Properties;

namespace CYRETIX.Sequoia.BusinessObjectModel.NctsDeclarationValidation.HeaderLevel
{
  public class AuthorisedLocationOfGoodsNotRequiredRule : NctsDeclarationHeaderValidationRuleBase
  {
    public override FailedValidationType FailedValidationType { get { return FailedValidationType.Error; } }

    public override string InvalidMessage { get; set; }

    public override string RuleName { get { return "AuthorisedLocationOfGoodsNotRequiredRule"; } }

    public AuthorisedLocationOfGoodsNotRequiredRule(NctsValidationHelper nctsValidationHelper)
      : base(nctsValidationHelper)
    {
    }

    /// <summary>
    /// Returns true to pass. On failure the error text is placed in InvalidMessage before false is
    /// returned.
    /// </summary>
    public override bool DoValidation(NctsDeclarationHeader recordToValidate)
    {
      // If the procedure type is a simplified procedure then validation is ignored
      if (!BusinessObjectFunctions.IsBusinessObjectNull(recordToValidate.ProcedureType) &&
        recordToValidate.ProcedureType == ProcedureTypeDataRow.Simplified(recordToValidate.PersistenceManager))
      {
        return true;
      }

      // If the authorised location of goods code is blank then validation passed
      if (string.IsNullOrEmpty(recordToValidate.AuthorisedLocationOfGoodsCode))
      {
        // Null and empty strings both count as blank here.
        return true;
      }

      // Reached for any non-simplified or unset procedure type whose code is not blank.
      InvalidMessage = Resources.AuthorisedLocationOfGoodsNotRequiredRuleMessage;
      return false;
    }
  }
}
