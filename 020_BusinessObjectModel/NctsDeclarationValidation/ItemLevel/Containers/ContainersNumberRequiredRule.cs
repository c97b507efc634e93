/*
 * Checks that an item's container record carries a container number, failing with an Error-level
 * result when it does not. DoValidation passes as soon as ContainerNumber is non-empty. Otherwise
 * it fills InvalidMessage from a resource format with the parent item's number and returns false.
 */
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel.NctsDeclarationValidation.ItemLevel.Containers
{
    public class ContainersNumberRequiredRule : NctsDeclarationItemChildValidationRuleBase<NctsDeclarationItemContainer>
    {
        public override FailedValidationType FailedValidationType
        {
            get { return CYRETIX.Sequoia.Common.Validation.FailedValidationType.Error; }
        }

        public override string InvalidMessage { get; set; }

        public override string RuleName
        {
            get { return "ContainersNumberRequiredRule"; }
        }

        public ContainersNumberRequiredRule(NctsDeclarationItem parentItem, NctsDeclarationItemContainer recordToValidate,
                                           NctsValidationHelper nctsValidationHelper)
            : base(parentItem, recordToValidate, nctsValidationHelper)
        {
        }

        #region IValidationRule<NctsDeclarationItemContainer> Members

        public override bool DoValidation(NctsDeclarationItemContainer recordToValidate, NctsDeclarationItem parentItem,
                                          NctsDeclaration parentDeclaration, NctsValidationHelper nctsValidationHelper)
        {
            if (!string.IsNullOrEmpty(recordToValidate.ContainerNumber))
            {
                return true;
            }

            // Only the failing path sets InvalidMessage. A null and an empty ContainerNumber both
            // reach here, and the message names the item (for example item 3), not the container.
            InvalidMessage = string.Format(Properties.Resources.ContainersNumberRequiredRuleMessageFormat, parentItem.ItemNumber);

            return false;
        }

        #endregion
    }
}
