/*
 * Pseudo rule that always passes. Across the items it records two flags that
 * Box37SameType71CpcCode combines: NonType71Found once any CPC does not start with 71, and
 * NotSameType71 once two CPCs starting with 71 differ.
 */
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel.DeclarationValidation.Item
{
    /// <summary>
    /// Bill of entry validation rules
    /// </summary>
    public class PseudoSameType71CpcCode : DeclarationValidationRuleBase<DeclarationItem>
    {
        public override string[] ValidationContext
        {
            get
            {
                return new[]
                           {
                               DeclarationTypeConstants.IFD,
                               DeclarationTypeConstants.ISD,
                               DeclarationTypeConstants.IFW,
                               DeclarationTypeConstants.ISW,
                               DeclarationTypeConstants.FSD,
                               DeclarationTypeConstants.SFD
                           };
            }
        }
        public override FailedValidationType RuleType { get { return FailedValidationType.Error; } }

        public override string RuleName { get { return "PseudoSameType71CpcCode"; } }

        protected override bool Execute(DeclarationItem objectToValidate)
        {
            // A non-71 item only raises NonType71Found and returns, so it never becomes the stored
            // reference code.
            if (!objectToValidate.CustomsProcedureCode.StartsWith("71"))
            {
                if (!State.BooleanValues.ContainsKey("NonType71Found"))
                {
                    State.BooleanValues.Add("NonType71Found", true);
                }
                return true;
            }
            string someCpc;
            // The first 71 code is stored under RuleName in StringValues, and every later 71 code
            // is compared against it.
            if (State.StringValues.TryGetValue(RuleName, out someCpc))
            {
                // For example, 7100001, 4000000, 7100002 stores 7100001, then adds NonType71Found
                // at the second item and NotSameType71 at the third. The ContainsKey checks keep
                // each key from being added twice.
                if (someCpc != objectToValidate.CustomsProcedureCode
                    && objectToValidate.CustomsProcedureCode.StartsWith("71")
                    && !State.BooleanValues.ContainsKey("NotSameType71"))
                {
                    State.BooleanValues.Add("NotSameType71", true);
                }
            }
            else
            {
                State.StringValues.Add(RuleName, objectToValidate.CustomsProcedureCode);
            }
            return true;
        }
    }
}
