using CYRETIX.Sequoia.Common.Validation;
using CYRETIX.Sequoia.BusinessObjectModel.Properties;

namespace CYRETIX.Sequoia.BusinessObjectModel.NctsDeclarationValidation.HeaderLevel
{
  public class DestinationOfficeCannotBeAdorSmRule : NctsDeclarationHeaderValidationRuleBase
  {
    public override FailedValidationType FailedValidationType { get { return FailedValidationType.Error; } }

    public override string InvalidMessage { get; set; }

    public override string RuleName { get { return "DestinationOfficeCannotBeAdorSmRule"; } }

    public DestinationOfficeCannotBeAdorSmRule(NctsValidationHelper nctsValidationHelper)
      : base(nctsValidationHelper)
    {
    }

    public override bool DoValidation(NctsDeclarationHeader recordToValidate)
    {
      if (BusinessObjectFunctions.IsBusinessObjectNull(recordToValidate.DepartureEuCustomsOffice))
      {
        return true;
      }

      if (BusinessObjectFunctions.IsBusinessObjectNull(recordToValidate.DepartureEuCustomsOffice.Country))
      {
        return true;
      }

      // If the departure country is not EFTA then ignore record
      if (!recordToValidate.DepartureEuCustomsOffice.Country.IsMemberOfCountryGroup("EFTA"))
      {
        return true;
      }

      if (BusinessObjectFunctions.IsBusinessObjectNull(recordToValidate.DestinationEuCustomsOffice))
      {
        return true;
      }

      if (BusinessObjectFunctions.IsBusinessObjectNull(recordToValidate.DestinationEuCustomsOffice.Country))
      {
        return true;
      }

      // If the destination country is not Andorra or San Marino then ignore record
      if (recordToValidate.DestinationEuCustomsOffice.Country.IsoCode != "AD" && recordToValidate.DestinationEuCustomsOffice.Country.IsoCode != "SM")
      {
        return true;
      }

      // If departure country is EFTA and destination country is AD or SM then there is an error
      InvalidMessage = Resources.DestinationOfficeCannotBeAdorSmRuleMessage;
      return false;
    }
  }
}
