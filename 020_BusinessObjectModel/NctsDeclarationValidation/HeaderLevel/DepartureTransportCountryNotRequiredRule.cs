using CYRETIX.Sequoia.Common.Validation;
using CYRETIX.Sequoia.BusinessObjectModel.Properties;

namespace CYRETIX.Sequoia.BusinessObjectModel.NctsDeclarationValidation.HeaderLevel
{
  public class DepartureTransportCountryNotRequiredRule : NctsDeclarationHeaderValidationRuleBase
  {
    public override FailedValidationType FailedValidationType { get { return FailedValidationType.Error; } }

    public override string InvalidMessage { get; set; }

    public override string RuleName { get { return "DepartureTransportCountryNotRequiredRule"; } }

    public DepartureTransportCountryNotRequiredRule(NctsValidationHelper nctsValidationHelper)
      : base(nctsValidationHelper)
    {
    }

    public override bool DoValidation(NctsDeclarationHeader recordToValidate)
    {
      // Return early if we are not dealing with one of the transport modes that prohibit a departure transport country
      if (!DoesTransportModeProhibitDepartureTransportCountry(recordToValidate))
      {
        return true;
      }

      // If the transport country is not specified then this rule passed
      if (BusinessObjectFunctions.IsBusinessObjectNull(recordToValidate.DepartureTransportCountry))
      {
        return true;
      }

      // The transport country should not be specified for the specified modes
      InvalidMessage = Resources.DepartureTransportCountryNotRequiredRuleMessage;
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
