/*
 * Acts as a data provider rather than a real check: it stores the routing being validated in
 * RuleStateBag under the routing interface's name and always passes. It runs for send, edit and
 * commit validation, so the routing is stored during each of those.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand;
using CYRETIX.Sequoia.Common.Domain.Validation.Properties;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.AirWaybill
{
    /// <summary>
    /// DataProvider : Add The Entity to RuleStatebag
    /// </summary>
    public class AirWaybillRoutingStatebagPseudoRule : OnDemandValidationRuleBase<IRouting>
    {
        #region Overrides of ValidationRuleBase<IRouting>

        /// <summary>
        /// Unlike the checking rules it also yields Send, so the routing is stored during send
        /// validation too.
        /// </summary>
        public override IEnumerable<ValidationType> ValidationTypes
        {
            get
            {
                yield return ValidationType.Send;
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
            // Empty because DoValidation always returns true.
            get { return string.Empty; }
        }

        public override bool DoValidation(IRouting objectToValidate, IValidationContext context)
        {
            // The key is typeof(IRouting).Name, the string "IRouting", and not the runtime type of
            // the stored object.
            RuleStateBag.Add(typeof(IRouting).Name, objectToValidate);
            return true;
        }

        #endregion
    }
}
