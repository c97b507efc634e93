using CYRETIX.Sequoia.Common.Validation;
using CYRETIX.Sequoia.BusinessObjectModel.Properties;

namespace CYRETIX.Sequoia.BusinessObjectModel.NctsDeclarationValidation.HeaderLevel
{
  public class AgreedLocationOfGoodsCodeNotRequiredForSimplifiedProcedureRule : NctsDeclarationHeaderValidationRuleBase
  {
    public override FailedValidationType FailedValidationType { get { return FailedValidationType.Error; } }

    public override string InvalidMessage { get; set; }

    public override string RuleName { get { return "AgreedLocationOfGoodsCodeNotRequiredForSimplifiedProcedureRule"; } }

    public AgreedLocationOfGoodsCodeNotRequiredForSimplifiedProcedureRule(NctsValidationHelper nctsValidationHelper)
      : base(nctsValidationHelper)
    {
    }

    public override bool DoValidation(NctsDeclarationHeader recordToValidate)
    {
      if (BusinessObjectFunctions.IsBusinessObjectNull(recordToValidate.ProcedureType))
      {
        return true;
      }

      // If the procedure type is not a simplified procedure then validation is ignored
      if (recordToValidate.ProcedureType != ProcedureTypeDataRow.Simplified(recordToValidate.PersistenceManager))
      {
        return true;
      }

      // If the agreed location of goods code is blank then validation passed
      if (string.IsNullOrEmpty(recordToValidate.AgreedLocationOfGoodsCode))
      {
        return true;
      }

      // The agreed location of goods should not be specified for a simplified procedure
      InvalidMessage = Resources.AgreedLocationOfGoodsCodeNotRequiredForSimplifiedProcedureRuleMessage;
      return false;
    }
  }
}
