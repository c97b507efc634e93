/*
 * Applies only to TIR declarations: the destination customs office must exist, its reference must
 * begin with its country's ISO code, and that country must be in the "EU" country group. Any other
 * declaration type passes.
 */
using CYRETIX.Sequoia.Common.Validation;
using CYRETIX.Sequoia.BusinessObjectModel.Properties;

namespace CYRETIX.Sequoia.BusinessObjectModel.NctsDeclarationValidation.HeaderLevel
{
  public class DestinationOfficeReferenceNumberMustBeValidRule : NctsDeclarationHeaderValidationRuleBase
  {
    public override FailedValidationType FailedValidationType { get { return FailedValidationType.Error; } }

    public override string InvalidMessage { get; set; }

    public override string RuleName { get { return "DestinationOfficeReferenceNumberMustBeValidRule"; } }

    public DestinationOfficeReferenceNumberMustBeValidRule(NctsValidationHelper nctsValidationHelper)
      : base(nctsValidationHelper)
    {
    }

    public override bool DoValidation(NctsDeclarationHeader recordToValidate)
    {
      if (recordToValidate.NctsDeclaration.NctsDeclarationType != NctsDeclarationTypeDataRow.TIR(recordToValidate.PersistenceManager))
      {
        return true;
      }

      // Assigned ahead of the checks so each false return reports it, including the last one,
      // where the prefix matched but the country is outside the EU.
      InvalidMessage = Resources.DestinationOfficeReferenceNumberMustBeValidRuleMessage;


      if (BusinessObjectFunctions.IsBusinessObjectNull(recordToValidate.DestinationEuCustomsOffice))
      {
        return false;
      }

      if (string.IsNullOrEmpty(recordToValidate.DestinationEuCustomsOffice.CustomsOfficeReference))
      {
        return false;
      }

      // Shorter references are rejected here because Substring(0, 2) below needs at least two
      // characters.
      if (recordToValidate.DestinationEuCustomsOffice.CustomsOfficeReference.Length < 2)
      {
        return false;
      }

      // For example, "IT000456" gives "IT"; a country IsoCode of "it" or "DE" would not match, and
      // the rule fails.
      string countryCodeFromReferenceNumber = recordToValidate.DestinationEuCustomsOffice.CustomsOfficeReference.Substring(0, 2);

      if (recordToValidate.DestinationEuCustomsOffice.Country.IsoCode != countryCodeFromReferenceNumber)
      {
        return false;
      }

      if (recordToValidate.DestinationEuCustomsOffice.Country.IsMemberOfCountryGroup("EU"))
      {
        return true;
      }

      return false;
    }
  }
}
