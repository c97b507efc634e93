using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;

using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using CYRETIX.Sequoia.Common.Domain.Validation.Properties;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.Declaration
{
    /// <summary>
    /// Serves as business rules related to the implementation of the number of packages mandatory validaiton rule.
    /// </summary>
    public class NumberOfPackagesMandatoryValidationRule : OnDemandValidationRuleBase<IGbDeclarationPackage>
    {
        /// <summary>
        /// The error message generated when the validation failed.
        /// </summary>
        private string m_ErrorMessage;

        /// <summary>
        /// Gets the types specifying when to run this validation rule.
        /// </summary>
        /// <returns> The validation types.</returns>
        public override IEnumerable<ValidationType> ValidationTypes
        {
            get
            {
                yield return ValidationType.Edit;
                yield return ValidationType.Commit;
                yield return ValidationType.Send;
            }
        }

        /// <summary>
        /// Gets the validation level of the rule.
        /// </summary>
        /// <returns> 
        /// Always retuns ValidationLevel.Warn.
        /// </returns>
        public override ValidationLevel ValidationLevel
        {
            get
            {
                return ValidationLevel.Warn;
            }
        }

        /// <summary>
        /// Gets the error message generated when the validation failed.
        /// </summary>
        /// <returns> 
        /// The error message.
        /// </returns>
        public override string ErrorMessage
        {
            get
            {
                return m_ErrorMessage;
            }
        }

        /// <summary>
        /// Performs the validation rule.
        /// </summary>
        /// <param name="objectToValidate">The <see cref="IGbDeclarationPackage" /> object to validate.</param>
        /// <param name="context">The validation context.</param>
        /// <returns> 
        /// true if the validation passed; otherwise false.
        /// </returns>
        [SuppressMessage("Microsoft.Globalization", "CA1308:NormalizeStringsToUppercase", Justification = "This is an XML message.")]
        public override bool DoValidation(IGbDeclarationPackage objectToValidate, IValidationContext context)
        {
            if (objectToValidate.Kind == null)
            {
                return true;
            }

            // The package kind codes that may have no number of packages, or a zero
            // number as the number of packages since they are packaged in palette.
            ////
            string[] packageKindCodesToExclude = new string[] 
                { 
                    "VG", // Pallets
                    "VQ", // Empty Pallets
                    "VY", // Other Pallets
                    "VO", // Europalette
                    "VL", // Logpallett (Stender)
                    "VR"  // Rolls/Tambours
                };

            if (packageKindCodesToExclude.Contains(objectToValidate.Kind.Code, System.StringComparer.CurrentCultureIgnoreCase) ||
                (objectToValidate.NumberOfPackages != null && objectToValidate.NumberOfPackages > 0))
            {
                return true;
            }

            var item = objectToValidate.Parent is IGbDeclarationItem ?
                       objectToValidate.Parent as IGbDeclarationItem :
                       null;
            m_ErrorMessage = item != null ?
                             string.Format(Resources.ItemPackageNumberMandatoryValidationRuleErrorMessage, item.ItemNumber) :
                             string.Format(Resources.ItemPackageNumberMandatoryValidationRuleErrorMessage, string.Empty);

            return false;
        }
    }
}
