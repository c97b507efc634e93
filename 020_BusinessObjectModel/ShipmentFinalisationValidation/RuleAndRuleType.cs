/*
 * Pairs one validation rule with the shipment-type flags that decide which shipments it runs
 * against; both values are fixed at construction since the setters are private.
 */
using CYRETIX.Sequoia.BusinessObjectModel.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel.ShipmentFinalisationValidation
{
    public class RuleAndRuleType
    {
        public IValidationRule ValidationRule { get; private set; }

        public ShipmentFinalisationValidationRuleType ValidationRuleType { get; private set; }

        public RuleAndRuleType(IValidationRule validationRule, ShipmentFinalisationValidationRuleType validationRuleType)
        {
			ValidationRule = validationRule;
			ValidationRuleType = validationRuleType;
        }
    }
}
