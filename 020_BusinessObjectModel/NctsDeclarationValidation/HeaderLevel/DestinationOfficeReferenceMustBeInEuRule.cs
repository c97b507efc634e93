using CYRETIX.Sequoia.Common.Validation;
using CYRETIX.Sequoia.BusinessObjectModel.Properties;

namespace CYRETIX.Sequoia.BusinessObjectModel.NctsDeclarationValidation.HeaderLevel
{
  public class DestinationOfficeReferenceMustBeInEuRule : NctsDeclarationHeaderValidationRuleBase
  {
    public override FailedValidationType FailedValidationType { get { return FailedValidationType.Error; } }

    public override string InvalidMessage { get; set; }

    public override string RuleName { get { return "DestinationOfficeReferenceMustBeInEuRule"; } }

    public DestinationOfficeReferenceMustBeInEuRule(NctsValidationHelper nctsValidationHelper)
      : base(nctsValidationHelper)
    {
    }

    public override bool DoValidation(NctsDeclarationHeader recordToValidate)
    {
      // If the departure office is null then ignore it
      if (BusinessObjectFunctions.IsBusinessObjectNull(recordToValidate.DepartureEuCustomsOffice))
      {
        return true;
      }

      // If the departure country is null then ignore it
      if (BusinessObjectFunctions.IsBusinessObjectNull(recordToValidate.DepartureEuCustomsOffice.Country))
      {
        return true;
      }

      // Only perform the checks if the departure office is in Andorra or San Marino
      if (recordToValidate.DepartureEuCustomsOffice.Country.IsoCode != "AD" && recordToValidate.DepartureEuCustomsOffice.Country.IsoCode != "SM")
      {
        return true;
      }

      // If the destination office is in the EU then there is no error
      if (!BusinessObjectFunctions.IsBusinessObjectNull(recordToValidate.DestinationEuCustomsOffice) &&
        !BusinessObjectFunctions.IsBusinessObjectNull(recordToValidate.DestinationEuCustomsOffice.Country) &&
        recordToValidate.DestinationEuCustomsOffice.Country.IsMemberOfCountryGroup("EU"))
      {
        return true;
      }

      // The destination must be in the EU
      InvalidMessage = Resources.DestinationOfficeReferenceMustBeInEuRuleMessage;
      return false;
    }
  }
}
