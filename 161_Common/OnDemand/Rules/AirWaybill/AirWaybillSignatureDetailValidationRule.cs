using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;
using CYRETIX.Sequoia.Common.Domain.Validation.Properties;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.AirWaybill
{
    /// <summary>
    /// Airway Bill Signature Carrier's Date Must Be Upper Case Only
    /// </summary>
    public class AirWaybillSignatureCarrierDateMustBeUpperCaseValidationRule : OnDemandValidationRuleBase<ISignatureDetail>
    {
        #region overrides

        /// <value>
        /// Get / Set the validation Type of the object. This is used in cases where we need to evaluate a rule for just Validation Send, etc
        /// </value>
        public override IEnumerable<ValidationType> ValidationTypes
        {
            get
            {
                yield return ValidationType.Edit;
                yield return ValidationType.Commit;
            }
        }

        /// <value>
        /// Gets / Sets the validation level
        /// </value>
        public override ValidationLevel ValidationLevel
        {
            get
            {
                return ValidationLevel.Error;
            }
        }

        /// <value>
        /// Gets / Sets the error message in case validation fails
        /// </value>
        public override string ErrorMessage
        {
            get
            {
                return Resources.AirWaybillSignatureCarrierDateMustBeUpperCaseValidationRuleMessage;
            }
        }

        /// <summary>
        /// Performs Validation on the input object
        /// </summary>
        /// <param name="objectToValidate"></param>
        /// <returns>True if validation is successful</returns>
        public override bool DoValidation(ISignatureDetail objectToValidate, IValidationContext context)
        {
            if(string.IsNullOrEmpty(objectToValidate.Date))
            {
                return true;
            }

            return Common.RegexLibrary.TestValid("^[^a-z]*$", objectToValidate.Date);
        }

        #endregion overrides

    }

    /// <summary>
    /// Airway Bill Signature Shipper's Certification Must Be Upper Case Only
    /// </summary>
    public class AirWaybillSignatureShippersCertificationMustBeUpperCaseValidationRule : OnDemandValidationRuleBase<ISignatureDetail>
    {
        #region overrides

        /// <value>
        /// Get / Set the validation Type of the object. This is used in cases where we need to evaluate a rule for just Validation Send, etc
        /// </value>
        public override IEnumerable<ValidationType> ValidationTypes
        {
            get
            {
                yield return ValidationType.Edit;
                yield return ValidationType.Commit;
            }
        }

        /// <value>
        /// Gets / Sets the validation level
        /// </value>
        public override ValidationLevel ValidationLevel
        {
            get
            {
                return ValidationLevel.Error;
            }
        }

        /// <value>
        /// Gets / Sets the error message in case validation fails
        /// </value>
        public override string ErrorMessage
        {
            get
            {
                return Resources.AirWaybillSignatureShippersCertificationMustBeUpperCaseValidationRuleMessage;
            }
        }

        /// <summary>
        /// Performs Validation on the input object
        /// </summary>
        /// <param name="objectToValidate"></param>
        /// <returns>True if validation is successful</returns>
        public override bool DoValidation(ISignatureDetail objectToValidate, IValidationContext context)
        {
            if(string.IsNullOrEmpty(objectToValidate.CompanyName))
            {
                return true;
            }
            return Common.RegexLibrary.TestValid("^[^a-z]*$", objectToValidate.CompanyName);
        }

        #endregion overrides

    }

    /// <summary>
    /// Airway Bill Signature  Signature.Place Must Be Upper Case Only
    /// </summary>
    public class AirWaybillSignaturePlaceMustBeUpperCaseValidationRule : OnDemandValidationRuleBase<ISignatureDetail>
    {
        #region overrides

        /// <value>
        /// Get / Set the validation Type of the object. This is used in cases where we need to evaluate a rule for just Validation Send, etc
        /// </value>
        public override IEnumerable<ValidationType> ValidationTypes
        {
            get
            {
                yield return ValidationType.Edit;
                yield return ValidationType.Commit;
            }
        }

        /// <value>
        /// Gets / Sets the validation level
        /// </value>
        public override ValidationLevel ValidationLevel
        {
            get
            {
                return ValidationLevel.Error;
            }
        }

        /// <value>
        /// Gets / Sets the error message in case validation fails
        /// </value>
        public override string ErrorMessage
        {
            get
            {
                return Resources.AirWaybillSignaturePlaceMustBeUpperCaseValidationRuleMessage;
            }
        }

        /// <summary>
        /// Performs Validation on the input object
        /// </summary>
        /// <param name="objectToValidate"></param>
        /// <returns>True if validation is successful</returns>
        public override bool DoValidation(ISignatureDetail objectToValidate, IValidationContext context)
        {
            if(string.IsNullOrEmpty(objectToValidate.Place))
            {
                return true;
            }
            return Common.RegexLibrary.TestValid("^[^a-z]*$", objectToValidate.Place);
        }

        #endregion overrides

    }

    /// <summary>
    /// Airway Bill SIgnature Signed By Must Be Upper Case Only
    /// </summary>
    public class AirWaybillSignatureSignedByMustBeUpperCaseValidationRule : OnDemandValidationRuleBase<ISignatureDetail>
    {
        #region overrides

        /// <value>
        /// Get / Set the validation Type of the object. This is used in cases where we need to evaluate a rule for just Validation Send, etc
        /// </value>
        public override IEnumerable<ValidationType> ValidationTypes
        {
            get
            {
                yield return ValidationType.Edit;
                yield return ValidationType.Commit;
            }
        }

        /// <value>
        /// Gets / Sets the validation level
        /// </value>
        public override ValidationLevel ValidationLevel
        {
            get
            {
                return ValidationLevel.Error;
            }
        }

        /// <value>
        /// Gets / Sets the error message in case validation fails
        /// </value>
        public override string ErrorMessage
        {
            get
            {
                return Resources.AirWaybillSignatureSignedByMustBeUpperCaseValidationRuleMessage;
            }
        }

        /// <summary>
        /// Performs Validation on the input object
        /// </summary>
        /// <param name="objectToValidate"></param>
        /// <returns>True if validation is successful</returns>
        public override bool DoValidation(ISignatureDetail objectToValidate, IValidationContext context)
        {
            if(string.IsNullOrEmpty(objectToValidate.SignedBy))
            {
                return true;
            }
            return Common.RegexLibrary.TestValid("^[^a-z]*$", objectToValidate.SignedBy);
        }

        #endregion overrides

    }

}
