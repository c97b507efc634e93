/*
 * Requires a commodity code on a CDS declaration item favourite, reporting an error on edit,
 * commit and send when the code is null or empty.
 */
namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.CdsDeclarationItemFavourite
{
    using System.Collections.Generic;

    using CYRETIX.Sequoia.Common.Domain.Entities.Crm;
    using CYRETIX.Sequoia.Common.Domain.Validation.Properties;

    /// <summary>
    /// Commodity Code Validation Rule for CdsDeclarationItemFavourite entity
    /// </summary>
    public class CommodityCodeMandatoryRule : OnDemandValidationRuleBase<ICdsDeclarationItemFavourite>
    {
        #region properties

        public override string ErrorMessage => Resources.CdsDeclarationItemFavouriteCommodityCodeMandatoryValidationRuleErrorMessage;

        /// <summary>
        /// The value is not trimmed, so a code made only of spaces passes here, unlike the goods
        /// description rule, which trims first.
        /// </summary>
        public override bool DoValidation(ICdsDeclarationItemFavourite objectToValidate, IValidationContext context)
        {
            return !string.IsNullOrEmpty(objectToValidate.CommodityCode);
        }
        public override ValidationLevel ValidationLevel => ValidationLevel.Error;

        /// <summary>
        /// The three validation types are produced lazily, once on each read of the property, in
        /// the order edit, commit, send.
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
        #endregion
    }
}
