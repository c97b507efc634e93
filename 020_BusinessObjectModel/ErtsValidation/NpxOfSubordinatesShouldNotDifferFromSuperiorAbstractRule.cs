/*
 * Holds the shared check that an ErtsInventory's expected piece count equals the total of its
 * child inventories' counts. Subclasses supply only InvalidMessage and RuleName, while RuleType,
 * Execute and ValidateRule are fixed here. Execute checks the argument with Guard.Check before the
 * comparison, and a failure is reported as an Error.
 */
namespace CYRETIX.Sequoia.BusinessObjectModel.ErtsValidation
{
    using System.Linq;
    using CYRETIX.Common;
    using CYRETIX.Sequoia.BusinessObjectModel.Validation;
    using CYRETIX.Sequoia.Common.Validation;

    public abstract class NpxOfSubordinatesShouldNotDifferFromSuperiorAbstractRule : IValidationRule
    {
        public abstract string InvalidMessage { get; }

        public int RuleType
        {
            get { return (int)FailedValidationType.Error; }
        }

        public abstract string RuleName { get; }

        [System.Obsolete]
        public string RulePropertyPath
        {
            get { throw new System.NotImplementedException(); }
        }

        public bool Execute(object objectToValidate)
        {
            Guard.Check.ArgumentIsValidBusinessObject<ErtsInventory>(objectToValidate as ErtsInventory,
                                                                     RuleConstants.ObjectToValidateArgumentName);
            return ValidateRule(objectToValidate as ErtsInventory);
        }

        /// <summary>
        /// Because ValidateRule is private and static, every subclass runs the same comparison
        /// whatever its name or message says.
        /// </summary>
        private static bool ValidateRule(ErtsInventory inventory)
        {
            // The category is compared with the basic and house rows looked up through the
            // inventory's own PersistenceManager. Any other category passes without being checked.
            if (inventory.ConsignmentCategory != ConsignmentCategoryDataRow.BasicConsignment(inventory.PersistenceManager) &&
                inventory.ConsignmentCategory != ConsignmentCategoryDataRow.HouseConsignment(inventory.PersistenceManager))
            {
                return true;
            }
            // if no children, no need to check
            if (inventory.ChildErtsInventories.Count == 0)
                return true;

            // if NPX value is null we can't check so pass.....validation rule to check for nulls will take care of it
            if (inventory.PiecesExpected == null)
                return true;

            // A child with a null count adds 0 to the total. For example, children with counts 4,
            // null and 6 sum to 10.
            var childrenPiecesSum =
                inventory.ChildErtsInventories.Select(
                    child => child.PiecesExpected == null ? 0 : child.PiecesExpected.GetValueOrDefault()).Sum();
            // A parent count of 10 against that sum of 10 passes, while a parent count of 9 fails.
            // The nulls were already handled above, so the HasValue test here is always true.
            if (inventory.PiecesExpected.GetValueOrDefault() == childrenPiecesSum && inventory.PiecesExpected.HasValue)
                return true;

            return false;
        }
    }
}
