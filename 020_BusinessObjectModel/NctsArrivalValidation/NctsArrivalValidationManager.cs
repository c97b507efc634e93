/*
 * Runs a fixed sequence of NctsArrival checks and lazily yields one failure result for each rule
 * that is requested and fails. PerformValidation is an iterator: nothing runs until the caller
 * enumerates it, and stopping early skips the remaining rules. Thirteen arrival-level rules go
 * first, then four event rules for each entry of NctsEvents in turn. Each rule passes through
 * ExecuteValidationRule, which filters it by the requested validation types, builds the result and
 * tears the rule down.
 */
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel.NctsArrivalValidation
{
    /// <summary>
    /// Class that allows to manage and perform a set of validations over NctsArrival.
    /// </summary>
    public class NctsArrivalValidationManager
    {
        /// <summary>
        /// Method that performs the actual validation of an <see cref="NctsArrival"/>. Executes the validation rules defined in this class and any child (to enforce validation rules specific to an event or entity) one if those exist.
        /// </summary>
        /// <param name="nctsArrival">An <see cref="NctsArrival"/> object.</param>
        /// <param name="failedValidationTypes">The <see cref="FailedValidationType"/> array that describes what group of <see cref="NctsArrival"/> validation has to be run.</param>
        /// <returns>a collection of <see cref="IFailedValidationResult"/> instances.</returns>
        public IEnumerable<IFailedValidationResult> PerformValidation(NctsArrival nctsArrival, params FailedValidationType[] failedValidationTypes)
        {
            // Each rule is a new instance made for this one step; ExecuteValidationRule tears it
            // down before returning, so no rule object is reused across steps or calls.
            IFailedValidationResult result = ExecuteValidationRule(new MovementReferenceNumberRequiredRule(), failedValidationTypes, nctsArrival);
            if (result != null)
            {
                yield return result;
            }

            result = ExecuteValidationRule(new CustomsSubPlaceNotRequiredRule(), failedValidationTypes, nctsArrival);
            if (result != null)
            {
                yield return result;
            }

            result = ExecuteValidationRule(new ArrivalNotificationPlaceRequiredRule(), failedValidationTypes, nctsArrival);
            if (result != null)
            {
                yield return result;
            }

            result = ExecuteValidationRule(new ArrivalAgreedLocationCodeNotRequiredRule(), failedValidationTypes, nctsArrival);
            if (result != null)
            {
                yield return result;
            }

            result = ExecuteValidationRule(new ArrivalAgreedLocationOfGoodsNotRequiredRule(), failedValidationTypes, nctsArrival);
            if (result != null)
            {
                yield return result;
            }

            result = ExecuteValidationRule(new ArrivalAuthorisedLocationOfGoodsRequiredRule(), failedValidationTypes, nctsArrival);
            if (result != null)
            {
                yield return result;
            }

            result = ExecuteValidationRule(new ArrivalAuthorisedLocationOfGoodsNotRequiredRule(), failedValidationTypes, nctsArrival);
            if (result != null)
            {
                yield return result;
            }

            result = ExecuteValidationRule(new ArrivalNotificationDateRequiredRule(), failedValidationTypes, nctsArrival);
            if (result != null)
            {
                yield return result;
            }

            result = ExecuteValidationRule(new SimplifiedProcedureMandatoryRule(), failedValidationTypes, nctsArrival);
            if (result != null)
            {
                yield return result;
            }

            result = ExecuteValidationRule(new TraderAddressRequiredRule(), failedValidationTypes, nctsArrival);
            if (result != null)
            {
                yield return result;
            }

            result = ExecuteValidationRule(new TraderAddressShouldBeFullyCompletedRule(), failedValidationTypes, nctsArrival);
            if (result != null)
            {
                yield return result;
            }

            result = ExecuteValidationRule(new PresentationOfficeRequiredRule(), failedValidationTypes, nctsArrival);
            if (result != null)
            {
                yield return result;
            }

            result = ExecuteValidationRule(new DeclarantTradersIdentityMandatoryRule(), failedValidationTypes, nctsArrival);
            if (result != null)
            {
                yield return result;
            }

            // Event rules take the event through their constructor yet still receive the whole
            // arrival in Execute; an arrival with two events yields up to eight results here, four
            // per event, in event order.
            foreach (var nctsEvent in nctsArrival.NctsEvents)
            {
                result = ExecuteValidationRule(new EnRouteEventPlaceMandatoryRule(nctsEvent), failedValidationTypes, nctsArrival);
                if (result != null)
                {
                    yield return result;
                }

                result = ExecuteValidationRule(new EnRouteEventCountryMandatoryRule(nctsEvent), failedValidationTypes, nctsArrival);
                if (result != null)
                {
                    yield return result;
                }

                result = ExecuteValidationRule(new SealNumberMandatoryRule(nctsEvent), failedValidationTypes, nctsArrival);
                if (result != null)
                {
                    yield return result;
                }

                result = ExecuteValidationRule(new ContainerNumberMandatoryRule(nctsEvent), failedValidationTypes, nctsArrival);
                if (result != null)
                {
                    yield return result;
                }
            }
        }

        private IFailedValidationResult ExecuteValidationRule(INctsArrivalValidationRule ruleToExecute, FailedValidationType[] failedValidationTypes, NctsArrival nctsArrival)
        {
            // Every call in this class goes through this overload, so doNotDispose is always false
            // and each rule is torn down.
            return ExecuteValidationRule(ruleToExecute, failedValidationTypes, false, nctsArrival);
        }

        private IFailedValidationResult ExecuteValidationRule(INctsArrivalValidationRule ruleToExecute, FailedValidationType[] failedValidationTypes, bool doNotDispose, NctsArrival nctsArrival)
        {
            IFailedValidationResult result = null;

            // The rule's RuleType, cast to FailedValidationType, must be one of the requested
            // types; because && short-circuits, a rule of any other type is never executed. An
            // empty array therefore yields no results, though every rule is still built and torn
            // down, and a null array makes Contains throw ArgumentNullException during
            // enumeration. Example: with types {T} and a rule whose RuleType casts to T, a false
            // Execute produces a result and a true one produces none.
            if (failedValidationTypes.Contains((FailedValidationType)ruleToExecute.RuleType) && !ruleToExecute.Execute(nctsArrival))
            {
                // InvalidMessage is read only after Execute has run;
                // PresentationOfficeRequiredRule and the similar arrival rules assign it in
                // DoValidation when their check fails.
                result = new FailedValidationResult
                             {
                                 ErrorMessage = ruleToExecute.InvalidMessage,
                                 ErrorType = (FailedValidationType)ruleToExecute.RuleType,
                                 RuleName = ruleToExecute.RuleName
                             };
            }

            // TearDown runs whether the rule was skipped, passed or failed, but not if Execute
            // throws, since the exception leaves the method first.
            if (!doNotDispose)
            {
                ruleToExecute.TearDown();
            }

            // Null means the rule was skipped or passed; PerformValidation yields only non-null
            // results.
            return result;
        }
    }
}
