/*
 * Requires a goods description on a CDS declaration item favourite, reporting an error on edit,
 * commit and send when it is missing.
 */
namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.CdsDeclarationItemFavourite
{
    using System.Collections.Generic;

    using CYRETIX.Sequoia.Common.Domain.Entities.Crm;
    using CYRETIX.Sequoia.Common.Domain.Validation.Properties;

    /// <summary>
    /// Goods Description Validation Rule for CdsDeclarationItemFavourite entity
    /// </summary>
    public class GoodsDescriptionMandatoryRule : OnDemandValidationRuleBase<ICdsDeclarationItemFavourite>
    {
        #region properties

        public override string ErrorMessage => Resources.CdsDeclarationItemFavouriteGoodsDescriptionMandatoryValidationRuleErrorMessage;

        public override ValidationLevel ValidationLevel => ValidationLevel.Error;

        public override IEnumerable<ValidationType> ValidationTypes
        {
            get
            {
                yield return ValidationType.Edit;
                yield return ValidationType.Commit;
                yield return ValidationType.Send;
            }
        }
        #endregion

        #region methods

        /// <summary>
        /// Trimming before the check makes null, empty and whitespace-only descriptions all fail,
        /// and the null-conditional turns a null description into null instead of throwing.
        /// Example: "  " trims to "" and fails, while " tea " passes.
        /// </summary>
        public override bool DoValidation(ICdsDeclarationItemFavourite objectToValidate, IValidationContext context)
        {
            return !string.IsNullOrEmpty(objectToValidate.GoodsDescription?.Trim());
        }
        #endregion
    }
}
