/*
 * Commit-time error rule for stock record events: an event with type code "CO", compared without
 * regard to case, must name an owner with a non-empty short code. Events of any other type pass
 * without further checks.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse;
using CYRETIX.Sequoia.Common.Domain.Validation.Properties;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.CustomsWarehouse
{
    public class StockRecordEventOwnerMandatoryValidationRule : OnDemandValidationRuleBase<IStockRecordEvent>
    {
        public override IEnumerable<ValidationType> ValidationTypes
        {
            get
            {
                yield return ValidationType.Commit;
            }
        }

        public override ValidationLevel ValidationLevel
        {
            get { return ValidationLevel.Error; }
        }

        public override string ErrorMessage
        {
            get { return Resources.OwnerChangedEventOwnerIsMandatoryErrorMessage; }
        }

        public override bool DoValidation(IStockRecordEvent objectToValidate, IValidationContext context)
        {
            if (!objectToValidate.StockRecordEventTypeLookup.Code.Equals("CO", StringComparison.InvariantCultureIgnoreCase))
            {
                return true;
            }

            // A null owner fails without ShortCode being read, and an owner whose ShortCode is ""
            // fails as well.
            if (objectToValidate.Owner != null && !string.IsNullOrEmpty(objectToValidate.Owner.ShortCode))
            {
                return true;
            }

            return false;
        }
    }
}
