/*
 * Treats the special handling codes SPX, SCO and SHR as mutually exclusive, reporting an error on
 * edit, commit and send when two or more different ones of them appear across a record's nine code
 * slots. Matching ignores case and repeats of one code count once, so a record holding the same
 * exclusive code twice still passes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;
using CYRETIX.Sequoia.Common.Domain.Validation.Properties;
using CYRETIX.Sequoia.Common.Domain.Validation;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.AirWaybill
{
    public class AirWaybillSpecialHandlingCodesSomeCodesAreMutuallyExclusiveRule : OnDemandValidationRuleBase<ISpecialHandling>
    {
        #region Overrides of OnDemandValidationRuleBase<ISpecialHandling>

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
            get
            {
                return ValidationLevel.Error;
            }
        }

        public override string ErrorMessage
        {
            get
            {
                return Resources.AirWaybillSpecialHandlingCodesSomeCodesAreMutuallyExclusiveRuleMessage;
            }
        }

        public override bool DoValidation(ISpecialHandling objectToValidate, IValidationContext context)
        {
            // The mutually exclusive set; every code listed here takes part in the count below.
            string[] codesToTestFor = new[]{"SPX", "SCO", "SHR"};

            // Gathers all nine slots, keeps those equal to a set member ignoring case (a null slot
            // never equals one), uppercases them so "spx" and "SPX" collapse under Distinct, then
            // counts what is left.
            int numberOfMatchingCodes = new[]
                {
                    objectToValidate.SpecialHandlingCode1, 
                    objectToValidate.SpecialHandlingCode2, 
                    objectToValidate.SpecialHandlingCode3, 
                    objectToValidate.SpecialHandlingCode4, 
                    objectToValidate.SpecialHandlingCode5, 
                    objectToValidate.SpecialHandlingCode6, 
                    objectToValidate.SpecialHandlingCode7, 
                    objectToValidate.SpecialHandlingCode8, 
                    objectToValidate.SpecialHandlingCode9
                }.Where(
                    x => codesToTestFor.Any(
                        y => y.Equals(x, StringComparison.InvariantCultureIgnoreCase))
                    ).Select(x => x.ToUpper()).Distinct().Count();

            // Valid only while at most one distinct exclusive code is present: SPX, spx and an
            // empty slot give 1 and pass, while SPX with SHR gives 2 and fails.
            return numberOfMatchingCodes < 2;
        }
        #endregion
    }
}
