/*
 * Checks TIR declarations only: the departure customs office must be present, its reference must
 * start with the two-letter ISO code of the office's country, and that country must belong to the
 * "EU" country group.
 */
using CYRETIX.Sequoia.Common.Validation;
using CYRETIX.Sequoia.BusinessObjectModel.Properties;

namespace CYRETIX.Sequoia.BusinessObjectModel.NctsDeclarationValidation.HeaderLevel
{
  public class DepartureOfficeReferenceNumberMustBeValidRule : NctsDeclarationHeaderValidationRuleBase
  {
    public override FailedValidationType FailedValidationType { get { return FailedValidationType.Error; } }

    public override string InvalidMessage { get; set; }

    public override string RuleName { get { return "DepartureOfficeReferenceNumberMustBeValidRule"; } }

    public DepartureOfficeReferenceNumberMustBeValidRule(NctsValidationHelper nctsValidationHelper)
      : base(nctsValidationHelper)
    {
    }

    public override bool DoValidation(NctsDeclarationHeader recordToValidate)
    {
      if (recordToValidate.NctsDeclaration.NctsDeclarationType != NctsDeclarationTypeDataRow.TIR(recordToValidate.PersistenceManager))
      {
        return true;
      }

      // The message is set before the checks so that every false return below carries it; it also
      // stays set when the rule passes.
      InvalidMessage = Resources.DepartureOfficeReferenceNumberMustBeValidRuleMessage;


      if (BusinessObjectFunctions.IsBusinessObjectNull(recordToValidate.DepartureEuCustomsOffice))
      {
        return false;
      }

      if (string.IsNullOrEmpty(recordToValidate.DepartureEuCustomsOffice.CustomsOfficeReference))
      {
        return false;
      }

      // A one-character reference would make Substring(0, 2) throw, so it fails here instead.
      if (recordToValidate.DepartureEuCustomsOffice.CustomsOfficeReference.Length < 2)
      {
        return false;
      }

      // For example, a reference of "FR000123" yields "FR", which must equal the country's
      // IsoCode; the comparison is case-sensitive.
      string countryCodeFromReferenceNumber = recordToValidate.DepartureEuCustomsOffice.CustomsOfficeReference.Substring(0, 2);

      if (recordToValidate.DepartureEuCustomsOffice.Country.IsoCode != countryCodeFromReferenceNumber)
      {
        return false;
      }

      if (recordToValidate.DepartureEuCustomsOffice.Country.IsMemberOfCountryGroup("EU"))
      {
        return true;
      }

      return false;
    }
  }
}
