/*
 * Pseudo rule that never fails. Across the items it keeps one flag in State under its own
 * RuleName, which is true only while every item seen so far has a dispatch country.
 */
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel.DeclarationValidation.Item
{
    public class PseudoAllItemsShouldHaveDispatchCountry : DeclarationValidationRuleBase<DeclarationItem>
    {
        public override string[] ValidationContext
        {
            get
            {
                return new[]
                           {
                               DeclarationTypeConstants.ELP,
                               DeclarationTypeConstants.ESD,
                               DeclarationTypeConstants.EFD,
                               DeclarationTypeConstants.ESP
                           };
            }
        }
        public override FailedValidationType RuleType { get { return FailedValidationType.Error; } }

        public override string RuleName { get { return "PseudoAllItemsShouldHaveDispatchCountry"; } }

        protected override bool Execute(DeclarationItem objectToValidate)
        {
            bool result;
            // The first item seeds the flag, and later items can only clear it, never set it back.
            // So items with, without and with a country leave true, then false, then false.
            if (!State.BooleanValues.TryGetValue(RuleName, out result))
            {
                State.BooleanValues.Add(RuleName, !objectToValidate.DispatchCountry.IsBusinessObjectNull());
            } 
            else if (objectToValidate.DispatchCountry.IsBusinessObjectNull())
            {
                State.BooleanValues[RuleName] = false;
            }
            return true;
        }
    }
}
