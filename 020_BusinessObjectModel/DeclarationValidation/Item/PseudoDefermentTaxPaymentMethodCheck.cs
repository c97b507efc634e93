using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel.DeclarationValidation.Item
{
    /// <summary>
    /// This check is not like the other validation rules. This is a pseudo check to specifically do with defferment.
    /// It is used to set a flag that is then used by the real defferment checks to determine if they should run.
    /// </summary>
    public class PseudoDefermentTaxPaymentMethodCheck : DeclarationValidationRuleBase<Taxline>
    {
        public override string[] ValidationContext
        {
            get
            {
                return new[]
                           {
                               DeclarationTypeConstants.IFD,
                               DeclarationTypeConstants.ISD,DeclarationTypeConstants.ISW,//Import
							   DeclarationTypeConstants.IFW,//Import //Single Import, Individual Import Frontier or Individual Import Into Store
							   DeclarationTypeConstants.ICR
						   };
            }
        }

        public override FailedValidationType RuleType
        {
            get { return FailedValidationType.Error; }
        }

        public override string RuleName
        {
            get { return "PseudoDefermentTaxPaymentMethodCheck"; }
        }

        protected override bool Execute(Taxline objectToValidate)
        {
            bool pseudoDefermentFlag;
            if (State.BooleanValues.TryGetValue(RuleName, out pseudoDefermentFlag))
            {
                if (!pseudoDefermentFlag)
                {
                    State.BooleanValues[RuleName] = CheckPaymentMethodCode(objectToValidate);
                }
            }
            else
            {
                State.BooleanValues.Add(RuleName, CheckPaymentMethodCode(objectToValidate));
            }
            return true;
        }

        private static bool CheckPaymentMethodCode(Taxline objectToValidate)
        {
            return (!BusinessObjectFunctions.IsBusinessObjectNull(objectToValidate.TaxPaymentMethod) && objectToValidate.TaxPaymentMethod.Code == "F") || objectToValidate.TaxPaymentMethod.Code == "Q";
        }
    }
}
