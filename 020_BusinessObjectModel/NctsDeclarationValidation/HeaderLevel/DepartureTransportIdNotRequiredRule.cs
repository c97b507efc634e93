using CYRETIX.Sequoia.Common.Validation;
using CYRETIX.Sequoia.BusinessObjectModel.Properties;

namespace CYRETIX.Sequoia.BusinessObjectModel.NctsDeclarationValidation.HeaderLevel
{
  public class DepartureTransportIdNotRequiredRule : NctsDeclarationHeaderValidationRuleBase
  {
    public override FailedValidationType FailedValidationType { get { return FailedValidationType.Error; } }

    public override string InvalidMessage { get; set; }

    public override string RuleName { get { return "DepartureTransportIdNotRequiredRule"; } }

    public DepartureTransportIdNotRequiredRule(NctsValidationHelper nctsValidationHelper)
      : base(nctsValidationHelper)
    {
    }

    public override bool DoValidation(NctsDeclarationHeader recordToValidate)
    {
      // Return early if we are not dealing with one of the transport modes that prohibit a departure transport id
      if (!DoesTransportModeProhibitDepartureTransportId(recordToValidate))
      {
        return true;
      }

      // If the transport id is not specified then this rule passed
      if (string.IsNullOrEmpty(recordToValidate.DepartureTransportIdentity))
      {
        return true;
      }

      // The transport id should not be specified for the specified modes
      InvalidMessage = Resources.DepartureTransportIdNotRequiredRuleMessage;
      return false;
    }

    private bool DoesTransportModeProhibitDepartureTransportId(NctsDeclarationHeader recordToValidate)
    {
      if (BusinessObjectFunctions.IsBusinessObjectNull(recordToValidate.InlandTransportMode))
      {
        return false;
      }

      if (recordToValidate.InlandTransportMode.Code == "5" || recordToValidate.InlandTransportMode.Code == "7")
      {
        return true;
      }

      return false;
    }
  }
}
