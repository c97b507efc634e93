using CYRETIX.Sequoia.Common.Validation;
using CYRETIX.Sequoia.BusinessObjectModel.Properties;

namespace CYRETIX.Sequoia.BusinessObjectModel.NctsDeclarationValidation.HeaderLevel
{
  public class DepartureTransportCountryRequiredRule : NctsDeclarationHeaderValidationRuleBase
  {
    public override FailedValidationType FailedValidationType { get { return FailedValidationType.Error; } }

    public override string InvalidMessage { get; set; }

    public override string RuleName { get { return "DepartureTransportCountryRequiredRule"; } }

    public DepartureTransportCountryRequiredRule(NctsValidationHelper nctsValidationHelper)
      : base(nctsValidationHelper)
    {
    }

    public override bool DoValidation(NctsDeclarationHeader recordToValidate)
    {
      // Return early if we are dealing with one of the transport modes that prohibit a departure transport country
      if (DoesTransportModeProhibitDepartureTransportCountry(recordToValidate))
      {
        return true;
      }

      // If the transport country is not null then there is no error
      if (!BusinessObjectFunctions.IsBusinessObjectNull(recordToValidate.DepartureTransportCountry))
      {
        return true;
      }

      // The transport country must be specified for the other modes
      InvalidMessage = Resources.DepartureTransportCountryRequiredRuleMessage;
      return false;
    }

    private bool DoesTransportModeProhibitDepartureTransportCountry(NctsDeclarationHeader recordToValidate)
    {
      if (BusinessObjectFunctions.IsBusinessObjectNull(recordToValidate.InlandTransportMode))
      {
        return false;
      }

      if (recordToValidate.InlandTransportMode.Code == "2" || recordToValidate.InlandTransportMode.Code == "5" || recordToValidate.InlandTransportMode.Code == "7")
      {
        return true;
      }

      return false;
    }
  }
}
