namespace CYRETIX.Sequoia.BusinessObjectModel.ErtsValidation
{
    using Common.Resources;

    public class NpxOfSplitsShouldNotDifferFromHouseRule : NpxOfSubordinatesShouldNotDifferFromSuperiorAbstractRule
    {
        public override string InvalidMessage
        {
            get { return ClientResources.ErtsValidationRuleNpxSplitsShouldEqualNpxHouse; }
        }

        public override string RuleName
        {
            get { return RuleConstants.NpxOfSplitsShouldNotDifferFromHouseRule; }
        }
    }
}
