using System.Collections.Generic;

using CYRETIX.Sequoia.Common.Domain;
using CYRETIX.Sequoia.Common.Domain.Entities.Worksheet;
using CYRETIX.Sequoia.Common.Domain.Validation.Properties;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.Worksheet
{
    /// <summary>
    /// A Rule that validates the format of the consignor name and address details.
    /// </summary>
    public class WorksheetRowInvalidConsignorNameAddressValidationRule : OnDemandValidationRuleBase<IWorksheetRow>
    {
        /// <summary>
        /// Gets the validation types that this rule does it's work upon.
        /// </summary>
        /// <value>The validation types.</value>
        public override IEnumerable<ValidationType> ValidationTypes
        {
            get
            {
                yield return ValidationType.Edit;
                yield return ValidationType.Commit;
            }
        }

        /// <summary>
        /// Gets a value indicating how to respond when this Rule indicates an invalid object.
        /// </summary>
        /// <value>The validation level.</value>
        /// <remarks>In this case, a warning is appropriate because the Rule indicates that addresses received from customers are not fully compliant with those used by DUCS. Therefore, it should be possible to override this Rule.</remarks>
        public override ValidationLevel ValidationLevel
        {
            get
            {
                return ValidationLevel.Warn;
            }
        }

        /// <summary>
        /// Gets the error message associated with this Rule.
        /// </summary>
        /// <value>The error message.</value>
        public override string ErrorMessage
        {
            get
            {
                return Resources.WorksheetRowInvalidConsignorNameAddressValidationRuleMessage;
            }
        }

        /// <summary>
        /// Applies the validation rule to the specified object.
        /// </summary>
        /// <param name="objectToValidate">The object to validate.</param>
        /// <param name="context">The context within which the validation takes place.</param>
        public override bool DoValidation(IWorksheetRow objectToValidate, IValidationContext context)
        {
            return
                TestAddressLine(@"^[A-Za-z0-9 \.,\-\(\)""/'\+:=\?!&%\*;<>]{1,35}$", objectToValidate.ConsignorName) &&
                TestAddressLine(@"^[A-Za-z0-9 \.,\-\(\)""/'\+:=\?!&%\*;<>]{1,35}$", objectToValidate.ConsignorStreet) &&
                TestAddressLine(@"^[A-Za-z0-9 \.,\-\(\)""/'\+:=\?!&%\*;<>]{1,35}$", objectToValidate.ConsignorCity) &&
                TestAddressLine(@"^[A-Za-z0-9 \.,\-\(\)""/'\+:=\?!&%\*;<>]{0,9}$", objectToValidate.ConsignorPostCode);
        }

        private static bool TestAddressLine(string regex, string addressLineToTest)
        {
            if (string.IsNullOrEmpty(addressLineToTest))
            {
                return true;
            }
            else
            {
                return RegexLibrary.TestValid(regex, addressLineToTest);
            }
        }
    }
}
