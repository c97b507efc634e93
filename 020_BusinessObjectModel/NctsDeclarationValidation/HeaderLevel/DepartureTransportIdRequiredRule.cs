using CYRETIX.Sequoia.Common.Validation;
using CYRETIX.Sequoia.BusinessObjectModel.Properties;

namespace CYRETIX.Sequoia.BusinessObjectModel.NctsDeclarationValidation.HeaderLevel
{
  public class DepartureTransportIdRequiredRule : NctsDeclarationHeaderValidationRuleBase
  {
    public override FailedValidationType FailedValidationType { get { return FailedValidationType.Error; } }

    public override string InvalidMessage { get; set; }

    public override string RuleName { get { return "DepartureTransportIdRequiredRule"; } }

    public DepartureTransportIdRequiredRule(NctsValidationHelper nctsValidationHelper)
      : base(nctsValidationHelper)
    {
    }

    public override bool DoValidation(NctsDeclarationHeader recordToValidate)
    {
      // Return early if we are dealing with one of the transport modes that prohibit a departure transport id
      if (DoesTransportModeProhibitDepartureTransportId(recordToValidate))
      {
        return true;
      }

      // If the transport id is specified then this rule passed
      if (!string.IsNullOrEmpty(recordToValidate.DepartureTransportIdentity))
      {
        return true;
      }

      // The transport id must be specified for the other modes
      InvalidMessage = Resources.DepartureTransportIdRequiredRuleMessage;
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
