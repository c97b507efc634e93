using CYRETIX.Sequoia.Common.Validation;
using CYRETIX.Sequoia.BusinessObjectModel.Properties;

namespace CYRETIX.Sequoia.BusinessObjectModel.NctsDeclarationValidation.HeaderLevel.PrincipalTrader
{
  public class PrincipalTraderCityRequiredRule : NctsDeclarationHeaderValidationRuleBase
  {
    public override FailedValidationType FailedValidationType { get { return FailedValidationType.Error; } }

    public override string InvalidMessage { get; set; }

    public override string RuleName { get { return "PrincipalTraderCityRequiredRule"; } }

    public PrincipalTraderCityRequiredRule(NctsValidationHelper nctsValidationHelper)
      : base(nctsValidationHelper)
    {
    }

    public override bool DoValidation(NctsDeclarationHeader recordToValidate)
    {
      // If the city is not required (because the Trader Identity Number is set)
      if (!string.IsNullOrEmpty(recordToValidate.PrincipalParty.TraderIdentityNumber))
      {
        return true;
      }
      
      // If the city is set then ignore validation
      if (!string.IsNullOrEmpty(recordToValidate.PrincipalParty.City))
      {
        return true;
      }

      // If the city is required but not set then there is an error
      InvalidMessage = Resources.PrincipalTraderCityRequiredRuleMessage;
      return false;
    }
  }
}
