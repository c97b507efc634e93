/*
 * Validation rule for a stock removal that fails when taking its GrossMass would leave the linked
 * stock item with no gross mass while some quantity would still remain. DoValidation first passes
 * early in three cases: removals whose Id is already set, a missing stock item or mass, and
 * removals heavier than what remains. It then compares the remaining quantity and the remaining
 * mass after the removal. The must-be-zero gross mass rule below covers the opposite case, where
 * the quantity would reach zero.
 */
namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.CustomsWarehouse
{
    using System;
    using System.Collections.Generic;

    using CYRETIX.Sequoia.Common.Domain.Entities;
    using CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse;
    using Properties;

    /// <summary>
    /// Validates the gross mass remaining should not be empty(zero) if there is any quantity available to remove
    /// </summary>
    public class StockRemovalItemGrossMassRemainingCannotBeZeroIfThereIsQuantityAvailableToRemoveRule : OnDemandValidationRuleBase<IStockRemoval>
    {
        /// <summary>
        /// Gets a list of validation type that is supported by this validation rule.
        /// </summary>
        public override IEnumerable<ValidationType> ValidationTypes
        {
            get
            {
                yield return ValidationType.Edit;
                yield return ValidationType.Commit;
                yield return ValidationType.Send;
            }
        }

        public override ValidationLevel ValidationLevel
        {
            get { return ValidationLevel.Error; }
        }

        public override string ErrorMessage
        {
            get { return Resources.StockRemovalItemGrossMassRemainingCannotBeZeroIfThereIsQuantityAvailableToRemoveRuleMessage; }
        }

        public override bool DoValidation(IStockRemoval objectToValidate, IValidationContext context)
        {
            // Only removals whose Id is still Guid.Empty are checked; any other Id passes straight
            // away.
            if (objectToValidate.Id != Guid.Empty)
            {
                return true;
            }

            // Without a stock item or either mass there is nothing to compare, so the rule passes
            // instead of reading a null value.
            if (objectToValidate.StockItem == null
                || (!objectToValidate.StockItem.ItemGrossMassRemaining.HasValue || !objectToValidate.GrossMass.HasValue))
            {
                return true;
            }

            // A removal heavier than the mass remaining passes here; this rule only judges
            // removals that fit within the remaining mass.
            if (objectToValidate.GrossMass > objectToValidate.StockItem.ItemGrossMassRemaining)
            {
                return true;
            }

            decimal massRemainingAfterRemoval = objectToValidate.StockItem.ItemGrossMassRemaining.Value - objectToValidate.GrossMass.Value;

            // When the removal takes the whole remaining quantity, zero mass left is expected, so
            // the check ends here.
            if (objectToValidate.StockItem.QuantityRemaining - objectToValidate.Quantity == 0)
            {
                return true;
            }

            // Example: 10 kg remain and 10 kg are removed, with 5 of 8 units, leaving 0 kg with 3
            // units, so the rule fails. Removing 4 kg instead leaves 6 kg and passes.
            if (massRemainingAfterRemoval <= 0)
            {
                return false;
            }
            return true;
        }
    }
}
