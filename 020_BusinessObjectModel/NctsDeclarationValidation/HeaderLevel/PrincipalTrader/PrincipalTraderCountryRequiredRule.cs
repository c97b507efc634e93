using CYRETIX.Sequoia.Common.Validation;
using CYRETIX.Sequoia.BusinessObjectModel.Properties;

namespace CYRETIX.Sequoia.BusinessObjectModel.NctsDeclarationValidation.HeaderLevel.PrincipalTrader
{
  public class PrincipalTraderCountryRequiredRule : NctsDeclarationHeaderValidationRuleBase
  {
    public override FailedValidationType FailedValidationType { get { return FailedValidationType.Error; } }

    public override string InvalidMessage { get; set; }

    public override string RuleName { get { return "PrincipalTraderCountryRequiredRule"; } }

    public PrincipalTraderCountryRequiredRule(NctsValidationHelper nctsValidationHelper)
      : base(nctsValidationHelper)
    {
    }

    public override bool DoValidation(NctsDeclarationHeader recordToValidate)
    {
      // If the country is not required (because the Trader Identity Number is set)
      if (!string.IsNullOrEmpty(recordToValidate.PrincipalParty.TraderIdentityNumber))
      {
        return true;
      }
      
      // If the country is set then ignore validation
      if (!BusinessObjectFunctions.IsBusinessObjectNull(recordToValidate.PrincipalParty.Country))
      {
        return true;
      }

      // If the country is required but is not set then there is an error
      InvalidMessage = Resources.PrincipalTraderCountryRequiredRuleMessage;
      return false;
    }
  }
}
