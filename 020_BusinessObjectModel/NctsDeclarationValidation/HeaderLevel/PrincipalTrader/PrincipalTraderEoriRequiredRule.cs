using CYRETIX.Sequoia.Common.Validation;
using CYRETIX.Sequoia.BusinessObjectModel.Properties;

namespace CYRETIX.Sequoia.BusinessObjectModel.NctsDeclarationValidation.HeaderLevel.PrincipalTrader
{
  public class PrincipalTraderEoriRequiredRule : NctsDeclarationHeaderValidationRuleBase
  {
    public override FailedValidationType FailedValidationType { get { return FailedValidationType.Error; } }

    public override string InvalidMessage { get; set; }

    public override string RuleName { get { return "PrincipalTraderEoriRequiredRule"; } }

    public PrincipalTraderEoriRequiredRule(NctsValidationHelper nctsValidationHelper)
      : base(nctsValidationHelper)
    {
    }

    public override bool DoValidation(NctsDeclarationHeader recordToValidate)
    {
      // If the procedure type is not simplified and no guarantee reference number is used then the EORI (TraderIdentityNumber) is not required
      if (recordToValidate.ProcedureType != ProcedureTypeDataRow.Simplified(recordToValidate.PersistenceManager) &&
        !NctsValidationHelper.GuaranteeReferenceNumberUsed)
      {
        return true;
      }

      // If the EORI (TraderIdentityNumber) is set then ignore validation
      if (!string.IsNullOrEmpty(recordToValidate.PrincipalParty.TraderIdentityNumber))
      {
        return true;
      }

      // The EORI is required but not set then there is an error
      InvalidMessage = Resources.PrincipalTraderEoriRequiredRuleMessage;
      return false;
    }
  }
}
