/*
 * Enforces order between the two requested flight fields of a routing: a second requested flight
 * is allowed only when the first is filled. It runs during edit and commit validation and checks
 * presence only; the format of each field is left to the separate format rules.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand;
using CYRETIX.Sequoia.Common.Domain.Validation.Properties;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.AirWaybill
{
    /// <summary>
    /// 134f. If Routing.RequestFlight1 is blank then Routing.RequestedFlight2 MUST not be populated
    /// </summary>
    public class AirWaybillRequestedFlight2CannotBeCompletedUnlessRequestFlight1IsCompletedValidationRule : OnDemandValidationRuleBase<IRouting>
    {
        #region Overrides of ValidationRuleBase<IRouting>

        public override IEnumerable<ValidationType> ValidationTypes
        {
            get
            {
                yield return ValidationType.Edit;
                yield return ValidationType.Commit;
            }
        }

        public override ValidationLevel ValidationLevel
        {
            get { return ValidationLevel.Error; }
        }

        public override string ErrorMessage
        {
            get { return "Requested flight/date 2 cannot be completed unless requested flight/date 1 is completed"; }
        }

        public override bool DoValidation(IRouting objectToValidate, IValidationContext context)
        {
            // With no second flight nothing depends on the first, so the routing passes whatever
            // the first holds.
            if (string.IsNullOrEmpty(objectToValidate.RequestedFlight2))
            {
                return true;
            }
            // A filled second flight fails when the first is null or empty, and passes when both
            // are filled. Whitespace in the first counts as filled here.
            return !string.IsNullOrEmpty(objectToValidate.RequestedFlight1);
        }

        #endregion
    }
}
