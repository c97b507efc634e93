/*
 * Counts containers rather than judging them. Each call of DoValidation adds one to the shared
 * ContainersCount on the NctsValidationHelper and returns true, so its Alert severity is never
 * raised. ContainersRequiredRule and ContainersNotRequiredRule later read that count, so this rule
 * has to run for every container before those header rules do.
 */
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel.NctsDeclarationValidation.ItemLevel.Containers
{
    public class ContainersRequiredPsuedoRule : NctsDeclarationItemChildValidationRuleBase<NctsDeclarationItemContainer>
    {
        public override FailedValidationType FailedValidationType
        {
            get { return CYRETIX.Sequoia.Common.Validation.FailedValidationType.Alert; }
        }

        public override string InvalidMessage { get; set; }

        public override string RuleName
        {
            get { return "ContainersRequiredPsuedoRule"; }
        }

        public ContainersRequiredPsuedoRule(NctsDeclarationItem parentItem, NctsDeclarationItemContainer recordToValidate,
                                           NctsValidationHelper nctsValidationHelper)
            : base(parentItem, recordToValidate, nctsValidationHelper)
        {
        }

        #region IValidationRule<NctsDeclarationItemContainer> Members

        public override bool DoValidation(NctsDeclarationItemContainer recordToValidate, NctsDeclarationItem parentItem,
                                          NctsDeclaration parentDeclaration, NctsValidationHelper nctsValidationHelper)
        {
            // Every container adds one, whatever its fields hold, even one with no number.
            nctsValidationHelper.ContainersCount++;

            return true;
        }

        #endregion
    }
}
