/*
 * Gives the inherited pieces-sum check its own message resource and rule name, labelled for splits
 * against a house consignment. The comparison itself comes unchanged from the abstract base.
 */
using CYRETIX.Sequoia.Common.Resources;
namespace CYRETIX.Sequoia.BusinessObjectModel.ErtsValidation
{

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
