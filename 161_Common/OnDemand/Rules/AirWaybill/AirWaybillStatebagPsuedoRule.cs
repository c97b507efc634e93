using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.AirWaybill
{
    /// <summary>
    /// For rules which need state pushed onto the rule statebag with no validation
    /// </summary>
    public class AirWaybillStatebagPsuedoRule : OnDemandValidationRuleBase<IAirWaybillHeader>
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
        /// Performs Validation on the input object
        /// </summary>
        /// <param name="objectToValidate"></param>
        /// <returns>True if validation is successful</returns>
        public override bool DoValidation(IAirWaybillHeader objectToValidate, IValidationContext context)
        {
            RuleStateBag.Add(typeof(IAirWaybillHeader).Name, objectToValidate);
            return true;
        }

        #endregion overrides
    }
}
