namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.CustomsWarehouse
{
	using System;
	using System.Collections.Generic;

    using CYRETIX.Sequoia.Common.Domain.Entities;
    using CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse;
    using CYRETIX.Sequoia.Common.Domain.Validation.Properties;

	public class StockRemovalRemovalValueCannotBeZeroRule : OnDemandValidationRuleBase<IStockRemoval>
    {
        /// <summary>
        /// Gets the validation types.
        /// </summary>
        /// <value>
        /// The validation types.
        /// </value>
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
        /// Gets the validation level.
        /// </summary>
        /// <value>
        /// The validation level.
        /// </value>
        public override ValidationLevel ValidationLevel
        {
            get { return ValidationLevel.Error; }
        }

        /// <summary>
        /// Gets the error message.
        /// </summary>
        /// <value>
        /// The error message.
        /// </value>
        public override string ErrorMessage
        {
            get { return Resources.StockRemovalRemovalValueCannotBeZeroRuleMessage; }
        }

        /// <summary>
        ///   This method performs the core validation logic for this class
        ///   instance.
        /// </summary>
        /// <param name="objectToValidate"> The object to validate against.
        /// </param>
        /// <param name="context"> The validation context. </param>
        /// <returns> Whether the object to validate is valid. </returns>
        public override bool DoValidation(IStockRemoval objectToValidate, IValidationContext context)
        {
            if (objectToValidate.Id != Guid.Empty)
            {
                return true;
            }

            return objectToValidate.Value > 0;
        }
	}
}
