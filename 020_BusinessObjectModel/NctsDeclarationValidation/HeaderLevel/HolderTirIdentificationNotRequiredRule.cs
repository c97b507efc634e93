using CYRETIX.Sequoia.Common.Validation;
using CYRETIX.Sequoia.BusinessObjectModel.Properties;

namespace CYRETIX.Sequoia.BusinessObjectModel.NctsDeclarationValidation.HeaderLevel
{
  public class HolderTirIdentificationNotRequiredRule : NctsDeclarationHeaderValidationRuleBase
  {
    public override FailedValidationType FailedValidationType { get { return FailedValidationType.Error; } }

    public override string InvalidMessage { get; set; }

    public override string RuleName { get { return "HolderTirIdentificationNotRequiredRule"; } }

    public HolderTirIdentificationNotRequiredRule(NctsValidationHelper nctsValidationHelper)
      : base(nctsValidationHelper)
    {
    }

    public override bool DoValidation(NctsDeclarationHeader recordToValidate)
    {
      if (recordToValidate.NctsDeclaration.NctsDeclarationType == NctsDeclarationTypeDataRow.TIR(recordToValidate.PersistenceManager))
      {
        return true;
      }

      // If the HolderIdentity is not set, then there is no error
      if (string.IsNullOrEmpty(recordToValidate.HolderIdentity))
      {
        return true;
      }

      // If the declaration type is not TIR, then the Holder's Identity should not be set
      InvalidMessage = Resources.HolderTirIdentificationNotRequiredRuleMessage;
      return false;
    }
  }
}
