using CYRETIX.Sequoia.Common.Validation;
using CYRETIX.Sequoia.BusinessObjectModel.Properties;

namespace CYRETIX.Sequoia.BusinessObjectModel.NctsDeclarationValidation.HeaderLevel
{
  public class GrossMassShouldBeGreaterThanZeroRule : NctsDeclarationHeaderValidationRuleBase
  {
    public override FailedValidationType FailedValidationType { get { return FailedValidationType.Error; } }

    public override string InvalidMessage { get; set; }

    public override string RuleName { get { return "GrossMassShouldBeGreaterThanZeroRule"; } }

    public GrossMassShouldBeGreaterThanZeroRule(NctsValidationHelper nctsValidationHelper)
      : base(nctsValidationHelper)
    {
    }

    public override bool DoValidation(NctsDeclarationHeader recordToValidate)
    {
      // If the total gross mass is set and is greater than 0 then there is no error
      if (recordToValidate.TotalGrossMass.HasValue && recordToValidate.TotalGrossMass.Value > 0)
      {
        return true;
      }

      // There is an error if the gross mass is not set or it not greater than zero
      InvalidMessage = Resources.GrossMassShouldBeGreaterThanZeroRuleMessage;
      return false;
    }
  }
}
