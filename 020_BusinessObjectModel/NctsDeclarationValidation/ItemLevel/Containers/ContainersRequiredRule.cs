/*
 * Two header rules compare the header's IsContainerised flag with the number of containers tallied
 * into NctsValidationHelper.ContainersCount by ContainersRequiredPsuedoRule, so both must run
 * after that tally is complete. ContainersRequiredRule raises an Alert when the header says
 * containerised but no container was counted. ContainersNotRequiredRule raises one when the header
 * says not containerised but containers were counted. A null IsContainerised passes both.
 */
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel.NctsDeclarationValidation.ItemLevel.Containers
{
    public class ContainersRequiredRule : NctsDeclarationHeaderValidationRuleBase
    {
        public override FailedValidationType FailedValidationType
        {
            get { return CYRETIX.Sequoia.Common.Validation.FailedValidationType.Alert; }
        }

        public override string InvalidMessage { get; set; }

        public override string RuleName
        {
            get { return "ContainersRequiredRule"; }
        }

        public ContainersRequiredRule(NctsValidationHelper nctsValidationHelper)
            : base(nctsValidationHelper)
        {
        }

        #region IValidationRule<NctsDeclarationHeader> Members

        public override bool DoValidation(NctsDeclarationHeader recordToValidate)
        {
            // Null or false means there is nothing to require; only an explicit true goes on to
            // the count.
            if (!recordToValidate.IsContainerised.HasValue || !recordToValidate.IsContainerised.Value)
            {
                return true;
            }
            // Example: IsContainerised true with two containers counted gives 2 > 0 and passes,
            // while zero counted falls through to the failure.
            if (NctsValidationHelper.ContainersCount > 0)
            {
                return true;
            }

            InvalidMessage = Properties.Resources.ContainersRequiredRuleMessage;
            return false;
        }

        #endregion
    }

    public class ContainersNotRequiredRule : NctsDeclarationHeaderValidationRuleBase
    {
        public override FailedValidationType FailedValidationType
        {
            get { return CYRETIX.Sequoia.Common.Validation.FailedValidationType.Alert; }
        }

        public override string InvalidMessage { get; set; }

        public override string RuleName
        {
            get { return "ContainersNotRequiredRule"; }
        }

        public ContainersNotRequiredRule(NctsValidationHelper nctsValidationHelper)
            : base(nctsValidationHelper)
        {
        }

        #region IValidationRule<NctsDeclarationHeader> Members

        public override bool DoValidation(NctsDeclarationHeader recordToValidate)
        {
            // This mirrors ContainersRequiredRule: only an explicit false reaches the count check.
            if (!recordToValidate.IsContainerised.HasValue || recordToValidate.IsContainerised.Value)
            {
                return true;
            }
            // Example: IsContainerised false with one container counted skips this return and
            // fails.
            if (NctsValidationHelper.ContainersCount == 0)
            {
                return true;
            }

            InvalidMessage = Properties.Resources.ContainersNotRequiredRuleMessage;
            return false;
        }

        #endregion
    }


}
