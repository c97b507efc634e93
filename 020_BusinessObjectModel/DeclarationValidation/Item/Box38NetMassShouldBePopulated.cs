/*
 * Requires net mass on every item of the listed declaration types, and names the failing item in
 * the message.
 */
namespace CYRETIX.Sequoia.BusinessObjectModel.DeclarationValidation.Item
{
    using CYRETIX.Sequoia.Common.Validation;

    public class Box38NetMassShouldBePopulated : DeclarationValidationRuleBase<DeclarationItem>
    {
        public override string[] ValidationContext
        {
            get
            {
                return new[]
                           {
                               DeclarationTypeConstants.IFD,
                               DeclarationTypeConstants.ISD,
                               DeclarationTypeConstants.SFD,
                               DeclarationTypeConstants.IFW,
                               DeclarationTypeConstants.ISW
                           };
            }
        }
        /// <summary>
        /// Reported as an error even though the message only says net mass may be required.
        /// </summary>
        public override FailedValidationType RuleType { get { return FailedValidationType.Error; } }

        public override string RuleName { get { return "NetMassShouldBePopulated"; } }

        protected override bool Execute(DeclarationItem objectToValidate)
        {
            // Only whether NetMass has a value is checked, so a zero or negative mass still passes
            // this rule.
            if (objectToValidate.NetMass.HasValue)
            {
                return true;
            }
            InvalidMessage = string.Format("Item {0}: Net Mass [38] may be required.", objectToValidate.ItemNumber);
            return false;
        }
    }
}
