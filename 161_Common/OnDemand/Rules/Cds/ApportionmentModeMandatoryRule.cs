/*
 * Send-only error rule on CDS declarations that looks at the value build-up only for two internal
 * declaration types, each known by a fixed Id. DoValidation is a chain of early returns. A missing
 * declaration type, any other type, or a non-empty ApportionmentMode all give true before any
 * valuation field is read. Only after those checks does it look at the valuation codes, currencies
 * and amounts and at the OtherAdditionsAndDeductions list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Validation.Properties;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.Cds
{
    /// <summary>
    /// Rule for checking that for the declaration types this rule applies to, the Apportionment Mode
    /// is supplied whenever any information in the Valuation Summary box is supplied.
    /// </summary>
    public class ApportionmentModeMandatoryRule : OnDemandValidationRuleBase<ICdsDeclaration>
    {
        public override IEnumerable<ValidationType> ValidationTypes
        {
            // Only Send is yielded, so unlike the mandatory-field rules beside it this rule is not
            // checked on Edit or Commit.
            get { yield return ValidationType.Send; }
        }

        public override ValidationLevel ValidationLevel
        {
            get
            {
                return
                    ValidationLevel.Error;
            }
        }

        public override string ErrorMessage
        {
            get { return Resources.CdsApportionmentModeMandatoryValidationRuleErrorMessage; }
        }

        /// <summary>
        /// objectToValidate must be non-null because it is dereferenced at the first check.
        /// </summary>
        public override bool DoValidation(ICdsDeclaration objectToValidate,
            IValidationContext context)
        {
            //the rule only applies to two internal declaration types
            if (objectToValidate.InternalDeclarationType == null)
            {
                // With no internal declaration type there is no Id to compare, so the rule passes
                // here and .Id is never read from null.
                return true;
            }
            // The explicit cast throws InvalidCastException if the declaration type does not
            // implement IUniqueIdentifier. Any Id other than the two Guids parsed here returns
            // true at once, so other declaration types never reach the valuation checks. Both
            // Guids are parsed again on every call.
            if (((IUniqueIdentifier)objectToValidate.InternalDeclarationType).Id !=
                Guid.Parse("55810589-0E65-4DCD-912C-A89A00882BC0") &&
                ((IUniqueIdentifier)objectToValidate.InternalDeclarationType).Id !=
                Guid.Parse("8178F155-2E18-4B3D-BA33-A89A00885D83"))
            {
                return true;
            }
            //apportionment mode supplied
            if (!string.IsNullOrEmpty(objectToValidate.ValueBuildUp.ApportionmentMode))
            {
                // A non-empty ApportionmentMode makes the declaration valid whatever the valuation
                // fields hold. ValueBuildUp must be non-null by this point, as it is read here
                // without a check.
                return true;
            }
            //apportionment mode missing: fail if any of the valuation information is provided
            if (!new[]{objectToValidate.ValueBuildUp.AirTransportCostsCode,
                        objectToValidate.ValueBuildUp.AirportOfLoading,
                        objectToValidate.ValueBuildUp.AllowableDiscountAmountCode,
                        objectToValidate.ValueBuildUp.AllowableDiscountCurrency,
                        objectToValidate.ValueBuildUp.AllowableDiscountPercentageCode,
                        objectToValidate.ValueBuildUp.FreightChargesCurrency,
                        objectToValidate.ValueBuildUp.HandlingChargesCode,
                        objectToValidate.ValueBuildUp.HandlingChargesCurrency,
                        objectToValidate.ValueBuildUp.InsuranceCode,
                        objectToValidate.ValueBuildUp.OtherChargesCode,
                        objectToValidate.ValueBuildUp.InsuranceCurrency,
                        objectToValidate.ValueBuildUp.OtherChargesCurrency,
                        objectToValidate.ValueBuildUp.AirTransportCostsCurrency,
                        objectToValidate.ValueBuildUp.VatAdjustmentCode,
                        objectToValidate.ValueBuildUp.VatAdjustmentCurrency,
                        objectToValidate.ValueBuildUp.AirTransportCosts.ToString(),
                        objectToValidate.ValueBuildUp.AllowableDiscountAmount.ToString(),
                        objectToValidate.ValueBuildUp.AllowableDiscountPercentage.ToString(),
                        objectToValidate.ValueBuildUp.FreightCharges.ToString(),
                        objectToValidate.ValueBuildUp.HandlingCharges.ToString(),
                        objectToValidate.ValueBuildUp.Insurance.ToString(),
                        objectToValidate.ValueBuildUp.OtherCharges.ToString(),
                        objectToValidate.ValueBuildUp.VatAdjustment.ToString()}.All(string.IsNullOrEmpty))
            {
                return false;
            }
            //Other Additions & Deductions
            if (objectToValidate.ValueBuildUp.OtherAdditionsAndDeductions.Any())
            {
                return false;
            }
            return true;
        }
    }
}
