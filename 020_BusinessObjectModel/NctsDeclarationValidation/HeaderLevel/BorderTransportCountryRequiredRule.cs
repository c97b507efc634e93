/*
 * Requires a border transport country, as an Error, unless the border transport mode makes it
 * optional. A private helper decides that from the mode's code before the country is looked at.
 */
using CYRETIX.Sequoia.Common.Validation;



namespace CYRETIX.Sequoia.BusinessObjectModel.NctsDeclarationValidation.HeaderLevel
{
    public class BorderTransportCountryRequiredRule : NctsDeclarationHeaderValidationRuleBase
    {
        public override FailedValidationType FailedValidationType
        {
            get { return FailedValidationType.Error; }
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
                return "BorderTransportCountryRequiredRule";
            }
        }

        public BorderTransportCountryRequiredRule(NctsValidationHelper nctsValidationHelper) : base(nctsValidationHelper) { }

        public override bool DoValidation(NctsDeclarationHeader recordToValidate)
        {
            // The mode check comes first, so an exempt mode passes even with no country set.
            if (DoesTransportModeMakeBorderTransportCountryOptional(recordToValidate))
            {
                return true;
            }
            // With a mode that is not exempt, any country set is enough to pass.
            if (!recordToValidate.BorderTransportCountry.IsBusinessObjectNull())
            {
                return true;
            }

            InvalidMessage = Properties.Resources.BorderTransportCountryRequiredRuleMessage;
            return false;
        }

        /// <summary>
        /// Returns true when no border transport mode is set, or when its Code is exactly "2", "5"
        /// or "7". Every other code, including an empty one, returns false and so makes the country
        /// required.
        /// </summary>
        private bool DoesTransportModeMakeBorderTransportCountryOptional(NctsDeclarationHeader recordToValidate)
        {
            if (recordToValidate.BorderTransportMode.IsBusinessObjectNull())
            {
                return true;
            }

            if (recordToValidate.BorderTransportMode.Code == "2" ||
                recordToValidate.BorderTransportMode.Code == "5" ||
                recordToValidate.BorderTransportMode.Code == "7")
            {
                return true;
            }

            return false;
        }
    }
}
