/*
 * Passes only when the header has no premises party or that party reports IsEmpty(). Any filled
 * premises party fails, and no failure message is assigned.
 */
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel.DeclarationValidation.Header
{
    public class Box49NoWarehouse : DeclarationValidationRuleBase<SadHeader>
    {

        public override string[] ValidationContext
        {
            get { return new[] { DeclarationTypeConstants.FSD, DeclarationTypeConstants.ICR }; } 
        }

        public override FailedValidationType RuleType
        {
            get { return FailedValidationType.Error; }
        }

        public override string RuleName
        {
            get { return "NoWarehouse"; }
        }

        protected override bool Execute(SadHeader objectToValidate)
        {
            // The null check comes first, so IsEmpty is called only on an existing party.
            return BusinessObjectFunctions.IsBusinessObjectNull(objectToValidate.PremisesParty) ||
                    objectToValidate.PremisesParty.IsEmpty();
        }
    }
}
