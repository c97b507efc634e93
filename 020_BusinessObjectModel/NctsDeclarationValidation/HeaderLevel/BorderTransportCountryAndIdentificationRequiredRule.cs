/*
 * Raises an Alert unless the border transport identity and the border transport country are either
 * both given or both missing.
 */
using CYRETIX.Sequoia.Common.Validation;



namespace CYRETIX.Sequoia.BusinessObjectModel.NctsDeclarationValidation.HeaderLevel
{
    public class BorderTransportCountryAndIdentificationRequiredRule : NctsDeclarationHeaderValidationRuleBase
    {
        public override FailedValidationType FailedValidationType
        {
            get { return FailedValidationType.Alert; }
        }

        public override string InvalidMessage
        {
            get;
            set;
        }

        public override string RuleName
        {
            get
            {
                return "BorderTransportCountryAndIdentificationRequiredRule";
            }
        }

        public BorderTransportCountryAndIdentificationRequiredRule(NctsValidationHelper nctsValidationHelper) : base(nctsValidationHelper) { }

        public override bool DoValidation(NctsDeclarationHeader recordToValidate)
        {
            // The message is assigned before the comparison on every call, so it is set even when
            // the rule passes.
            InvalidMessage = Properties.Resources.BroderTransportIdAndCountryNotSetValidationMessage;
            // The test is whether the two emptiness flags are equal. An identity of "ABC" with no
            // country gives false == true, which fails; both blank gives true == true, which
            // passes.
            return string.IsNullOrEmpty(recordToValidate.BorderTransportIdentity) == recordToValidate.BorderTransportCountry.IsBusinessObjectNull();
        }
    }
}
