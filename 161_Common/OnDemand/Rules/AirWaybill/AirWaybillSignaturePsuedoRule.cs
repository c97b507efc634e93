using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.AirWaybill
{
    /// <summary>
    /// For rules which need state pushed onto the rule statebag with no validation
    /// </summary>
    public class AirWaybillSignaturePsuedoRule : OnDemandValidationRuleBase<IAirWaybillHeader>
    {
        #region overrides

        /// <value>
        /// Get / Set the validation Type of the object
        /// </value>
        public override IEnumerable<ValidationType> ValidationTypes
        {
            get
            {
                yield return ValidationType.Send;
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
                return string.Empty;
            }
        }

        /// <summary>
        /// Not supported; signature details are validated through Validate.
        /// </summary>
        /// <param name="objectToValidate"></param>
        /// <returns>Never returns</returns>
        public override bool DoValidation(IAirWaybillHeader objectToValidate, IValidationContext context)
        {
            throw new System.NotSupportedException();
        }

        /// <summary>
        /// Performs all the validations and yields errors if any. Overriden here because we need to
        /// make sure that on the awb header that we validate its signatures.
        /// </summary>
        /// <param name="objectToValidate">Object being validated</param>
        /// <param name="context">Context for the given object being validated</param>
        /// <param name="ruleStateBag">State bag for other rules</param>
        public override IEnumerable<IValidationError> Validate(object objectToValidate, IValidationContext context, Dictionary<string, object> ruleStateBag)
        {
            var awb = objectToValidate as IAirWaybillHeader;
            if(awb != null && awb.SignatureDetails != null)
            {
                foreach(var error in ((ISequoiaEntity)awb.SignatureDetails).Validate(context, ruleStateBag))
                {
                    yield return error;
                }
            }
        }
        #endregion overrides
    }
}
