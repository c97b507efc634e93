/*
 * Never fails an item. Instead it records, in the rule's State shared across items, whether all
 * items agree on ValuationAdjustment.IsPreCIF. The first item stores its value under RuleName, and
 * a later item that differs from the stored value raises a "NotAllPreCif" flag.
 */
using CYRETIX.Sequoia.Common.Validation;
using CYRETIX.Sequoia.Common;

namespace CYRETIX.Sequoia.BusinessObjectModel.DeclarationValidation.Item
{
    public class PseudoAllValuationAdjustmentPreCif : DeclarationValidationRuleBase<DeclarationItem>
    {
        public override string[] ValidationContext { get { return new string[] { DeclarationTypeConstants.IFD, DeclarationTypeConstants.ISD, DeclarationTypeConstants.ISW, DeclarationTypeConstants.IFW }; } }
        public override FailedValidationType RuleType { get { return FailedValidationType.Exception; } }
        public override string RuleName { get { return "PseudoAllValuationAdjustmentPreCif"; } }

        protected override bool Execute(DeclarationItem objectToValidate)
        {
            bool valuationAdjustment;
            // The stored value always comes from the first item that runs. Example: items with
            // true, true and false keep true stored and add the flag on the third item.
            if (this.State.BooleanValues.TryGetValue(RuleName, out valuationAdjustment))
            {
                // The ContainsKey test stops the flag from being added a second time when several
                // items differ.
                if (valuationAdjustment != objectToValidate.ValuationAdjustment.IsPreCIF
                    && !this.State.BooleanValues.ContainsKey("NotAllPreCif"))
                {
                    this.State.BooleanValues.Add("NotAllPreCif", true);
                }
            }
            else
            {
                this.State.BooleanValues.Add(RuleName, objectToValidate.ValuationAdjustment.IsPreCIF);
            }
            return true;
        }
    }
}
