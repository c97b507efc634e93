using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;
using CYRETIX.Sequoia.Common.Domain.Validation.Properties;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.AirWaybill
{
    /// <summary>
    /// Validation rule to ensure other change amounts (other than P.P. / C.C.) do not exceed 999999999.99
    /// </summary>
    public class AirWaybillOtherChargeAmountUpperBoundaryRule : OnDemandValidationRuleBase<IOtherCharge>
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
                return Resources.AirWaybillOtherChargeAmountUpperBoundaryRuleMessage;
            }
        }

        /// <summary>
        /// Performs Validation on the input object
        /// </summary>
        /// <param name="objectToValidate"></param>
        /// <returns>True if validation is successful</returns>
        public override bool DoValidation(IOtherCharge objectToValidate, IValidationContext context)
        {
            if(!objectToValidate.Amount.HasValue)
            {
                return true;
            }
            return objectToValidate.Amount.Value <= 999999999.99m;
        }

        #endregion overrides

    }
}
