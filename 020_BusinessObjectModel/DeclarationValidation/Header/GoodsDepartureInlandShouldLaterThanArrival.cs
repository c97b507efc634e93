/*
 * For ELP and EFD, requires goods departure inland to be strictly later than goods arrival inland
 * whenever a departure is set. A breach is raised as an Error.
 */
using CYRETIX.Sequoia.Common.Validation;
namespace CYRETIX.Sequoia.BusinessObjectModel.DeclarationValidation.Header
{
    public class GoodsDepartureInlandShouldLaterThanArrival : DeclarationValidationRuleBase<SadHeader>
    {
        public override string[] ValidationContext
        {
            get
            {
                return new[] { DeclarationTypeConstants.ELP, DeclarationTypeConstants.EFD };
            }
        }

        public override FailedValidationType RuleType
        {
            get
            {
                return FailedValidationType.Error;
            }
        }

        public override string RuleName
        {
            get
            {
                return "GoodsDepartureInlandLaterThanArrival";
            }
        }

        protected override bool Execute(SadHeader objectToValidate)
        {
            InvalidMessage = "Goods Departure Inland date and time must be later than the Goods Arrival Inland date and time.";
            if (objectToValidate.GoodsDepartureInland.HasValue)
            {
                // A departure with no arrival fails. Because the comparison is strict, an arrival
                // at 10:00 with a departure at 10:00 fails, while a departure at 10:01 passes.
                return objectToValidate.GoodsArrivalInland.HasValue && ((objectToValidate.GoodsDepartureInland.Value > objectToValidate.GoodsArrivalInland.Value));
            }
            // With no departure set, the arrival on its own is not checked by this rule.
            return true;
        }
    }
}
