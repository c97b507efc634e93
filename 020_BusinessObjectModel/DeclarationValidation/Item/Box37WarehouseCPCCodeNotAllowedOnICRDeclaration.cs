/*
 * For ICR declarations only, fails an item that is flagged as an import warehouse or an export
 * warehouse entry.
 */
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel.DeclarationValidation.Item
{
    public class Box37WarehouseCPCCodeNotAllowedOnICRDeclaration : DeclarationValidationRuleBase<DeclarationItem>
    {
        public override string[] ValidationContext
        {
            get
            {
                // ICR is the only declaration type in this rule's context.
                return new[]
                           {
                               DeclarationTypeConstants.ICR
                           };
            }
        }

        public override FailedValidationType RuleType
        {
            get { return FailedValidationType.Error; }
        }

        public override string RuleName
        {
            get { return "ICRWarehouseCPCCheck"; }
        }

        protected override bool Execute(DeclarationItem objectToValidate)
        {
            // Unlike the other item rules here, this message carries no item number.
            InvalidMessage = "CPC Code [37] for warehouse entries is not allowed on an ICR declaration.";
            // Passes only when both flags are false. Either flag alone is enough to fail: for
            // example, IsImportWarehouse true with IsExportWarehouse false fails.
            return !objectToValidate.IsImportWarehouse && !objectToValidate.IsExportWarehouse;
        }
    }
}
