/*
 * Checks an IStockRemoval's movement reference number at edit, commit and send, and raises an
 * error when it is present but does not fit the MRN pattern.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.CustomsWarehouse
{
    public class StockRemovalExportMrnRegexValidationRule : OnDemandValidationRuleBase<IStockRemoval>
    {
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
            get { return "MRN must be 2 digits, a 2 letter country code, 13 letters or digits and a check digit"; }
        }

        public override bool DoValidation(IStockRemoval objectToValidate, IValidationContext context)
        {
            // A null or empty value passes. Otherwise the anchored pattern spans 2+2+13+1 = 18
            // characters: two digits, two capitals A-Z, thirteen capitals or digits, then one
            // digit. It has no lower-case ranges, and a 17- or 19-character value cannot fit it.
            return string.IsNullOrEmpty(objectToValidate.MovementReferenceNumber) || RegexLibrary.TestValid("^[0-9]{2}[A-Z]{2}[A-Z0-9]{13}[0-9]$", objectToValidate.MovementReferenceNumber);
        }
    }
}
