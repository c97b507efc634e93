/*
 * Checks that a declaration header whose declaration type is TIR carries a holder identity;
 * headers of any other declaration type pass without looking at the identity.
 */
using CYRETIX.Sequoia.Common.Validation;
using CYRETIX.Sequoia.BusinessObjectModel.Properties;

namespace CYRETIX.Sequoia.BusinessObjectModel.NctsDeclarationValidation.HeaderLevel
{
  public class HolderTirIdentificationRequiredRule : NctsDeclarationHeaderValidationRuleBase
  {
    public override FailedValidationType FailedValidationType { get { return FailedValidationType.Error; } }

    /// <summary>
    /// Set only on the failure path below; a passing run leaves any earlier message in place.
    /// </summary>
    public override string InvalidMessage { get; set; }

    public override string RuleName { get { return "HolderTirIdentificationRequiredRule"; } }

    public HolderTirIdentificationRequiredRule(NctsValidationHelper nctsValidationHelper)
      : base(nctsValidationHelper)
    {
    }

    public override bool DoValidation(NctsDeclarationHeader recordToValidate)
    {
      // The TIR row is fetched through the header's own persistence manager so that it can be
      // compared with the declaration's type.
      if (recordToValidate.NctsDeclaration.NctsDeclarationType != NctsDeclarationTypeDataRow.TIR(recordToValidate.PersistenceManager))
      {
        return true;
      }

      // IF the HolderIdentity is set, then there is no error
      if (!string.IsNullOrEmpty(recordToValidate.HolderIdentity))
      {
        return true;
      }

      // IF the declaration type is TIR, then the Holder's Identity should be set
      InvalidMessage = Resources.HolderTirIdentificationRequiredRuleMessage;
      return false;
    }
  }
}
