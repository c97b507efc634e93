using CYRETIX.Sequoia.Common.Validation;
using CYRETIX.Sequoia.BusinessObjectModel.Properties;

namespace CYRETIX.Sequoia.BusinessObjectModel.NctsDeclarationValidation.HeaderLevel
{
  public class HeaderDeclarationTypeMandatoryRule : NctsDeclarationHeaderValidationRuleBase
  {
    public override FailedValidationType FailedValidationType { get { return FailedValidationType.Error; } }

    public override string InvalidMessage { get; set; }

    public override string RuleName { get { return "HeaderDeclarationTypeMandatoryRule"; } }

    public HeaderDeclarationTypeMandatoryRule(NctsValidationHelper nctsValidationHelper)
      : base(nctsValidationHelper)
    {
    }

    public override bool DoValidation(NctsDeclarationHeader recordToValidate)
    {
      // If the declaration type is not null then there is no error
      if (!BusinessObjectFunctions.IsBusinessObjectNull(recordToValidate.NctsDeclaration.NctsDeclarationType))
      {
        return true;
      }

      // If the declaration type is null then there is an error with the declaration
      InvalidMessage = Resources.HeaderDeclarationTypeMandatoryRuleDeclarationTypeMandatoryMessage;
      return false;
    }
  }
}
