namespace CYRETIX.Sequoia.BusinessObjectModel.ErtsValidation
{
    using Common.Resources;

    public class NpxOfSplitsShouldNotDifferFromBasicRule : NpxOfSubordinatesShouldNotDifferFromSuperiorAbstractRule
    {
        public override string InvalidMessage
        {
            get { return ClientResources.ErtsValidationRuleNpxSplitsShouldEqualNpxBasic; }
        }

        public override string RuleName
        {
            get { return RuleConstants.NpxOfSplitsShouldNotDifferFromBasicRule; }
        }
    }
}
