using CYRETIX.Sequoia.Common.Validation;
using CYRETIX.Sequoia.Common;

namespace CYRETIX.Sequoia.BusinessObjectModel.DeclarationValidation.Header
{
    /// <summary>
    ///  Requirement236
    /// </summary>    
    public class Box21TransportCountryConditional:DeclarationValidationRuleBase<SadHeader>
    {
        public override string[] ValidationContext
        {
            get
            {
                return new[] { DeclarationTypeConstants.IFD, DeclarationTypeConstants.ISD, DeclarationTypeConstants.ISW, DeclarationTypeConstants.IFW, DeclarationTypeConstants.SFD, DeclarationTypeConstants.ICR,DeclarationTypeConstants.FSD,DeclarationTypeConstants.ELP,DeclarationTypeConstants.ESD,DeclarationTypeConstants.EFD, DeclarationTypeConstants.ESP};
            }
        }

        /// <summary>
        /// Gets the type of the rule, which is used to determine how the failures are displayed
        /// to the customer.
        /// </summary>
        /// <value>The type of the rule.</value>
        public override FailedValidationType RuleType
        {
            get
            {
                return FailedValidationType.Error;
            }
        }

        /// <summary>
        /// Gets the name of the rule.
        /// </summary>
        /// <value>The name of the rule.</value>
        public override string RuleName
        {
            get
            {
                return "TransportCountryConditional";
            }
        }

        protected override bool Execute(SadHeader objectToValidate)
        {
            if (BusinessObjectFunctions.IsBusinessObjectNull(objectToValidate.TransportCountry))
            {
                return true;
            }

            if (BusinessObjectFunctions.IsBusinessObjectNull(objectToValidate.BorderTransportMode))
            {
                return true;
            }

            if (objectToValidate.BorderTransportMode.Code != "2" && objectToValidate.BorderTransportMode.Code != "5" && objectToValidate.BorderTransportMode.Code != "7")
            {
                return true;
            }

            // requirement 236
            this.InvalidMessage = "Transport Country [21] must not be completed if Transport Mode at Border [25] is '2', '5' or '7'";
            return false;
        }
    }
}
