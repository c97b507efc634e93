/*
 * Pseudo rule that always passes. It stores the first item's CPC series in State.StringValues, and
 * sets the NotAllSameSeries flag that Box37SameCpcSeries checks after all items.
 */
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel.DeclarationValidation.Item
{
    /// <summary>
    /// Bill of entry validation rules
    /// </summary>
    public class PseudoCpcAllSameSeries : DeclarationValidationRuleBase<DeclarationItem>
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

        public override string RuleName { get { return "PseudoCpcAllSameSeries"; } }

        protected override bool Execute(DeclarationItem objectToValidate)
        {
            string someSeries;
            // The series text goes into StringValues while the mismatch flag goes into
            // BooleanValues, so the two keys live in different maps.
            if (State.StringValues.TryGetValue(RuleName, out someSeries))
            {
                // The comparison is exact and case-sensitive. Series A, A, B adds the flag at the
                // third item, and the guard stops a second add when a later item also differs.
                if (someSeries != objectToValidate.CpcSeries && !State.BooleanValues.ContainsKey("NotAllSameSeries"))
                {
                    State.BooleanValues.Add("NotAllSameSeries", true);
                }
            }
            else
            {
                State.StringValues.Add(RuleName, objectToValidate.CpcSeries);
            }
            return true;
        }
    }
}
