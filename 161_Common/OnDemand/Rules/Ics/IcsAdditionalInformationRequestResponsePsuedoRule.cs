/*
 * Holds four ICS validation rules, each run for Send, Edit and Commit at Error level. Three of
 * them take an additional-information query and check nothing themselves. Each walks one of the
 * query's collections (documents, clarifications or amendments) and passes on every error that
 * each item's own Validate returns, handing every item the same context and state bag. The fourth
 * checks an amendment query and fails when any additional-information entry lacks a response code.
 * Its message names the amendment reference that DoValidation stores in a field, so DoValidation
 * must run before ErrorMessage is read.
 */
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.Common.Domain.Entities.Ics;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.Ics
{
    /// <summary>
    /// The rule's own ErrorMessage is empty, so any message reported comes from the errors the
    /// documents themselves yield.
    /// </summary>
    public class IcsDocumentRequestResponsePsuedoRule : OnDemandValidationRuleBase<IIcsAdditionalInformationQuery>
    {
        public override IEnumerable<ValidationType> ValidationTypes
        {
            get
            {
                // The three validation types listed here are the same in every rule in this file.
                yield return ValidationType.Send;
                yield return ValidationType.Edit;
                yield return ValidationType.Commit;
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
                return string.Empty;
            }
        }

        public override bool DoValidation(IIcsAdditionalInformationQuery objectToValidate, IValidationContext context)
        {
            throw new System.NotImplementedException();
        }

        /// <summary>
        /// Validate
        /// </summary>
        /// <param name="objectToValidate">Object for which to apply against the validation rule.</param>
        /// <returns>A list of errors indicating why the validation failed.</returns>
        public override IEnumerable<IValidationError> Validate(
            object objectToValidate,
            IValidationContext context,
            Dictionary<string, object> ruleStateBag)
        {
            // The as cast turns an object of any other type into null, so such input, a null
            // object or a null Documents collection yields no errors instead of throwing.
            var query = objectToValidate as IIcsAdditionalInformationQuery;

            if (query == null || query.Documents == null)
            {
                yield break;
            }

            // Being an iterator, this visits documents only as the caller enumerates the result,
            // and yields errors in collection order, with all of the first document's errors
            // before any of the second's.
            foreach (var document in query.Documents)
            {
                // The same ruleStateBag dictionary is handed to every document, so entries one
                // document writes into it are visible to the documents after it.
                foreach (var error in document.Validate(context, ruleStateBag))
                {
                    yield return error;
                }
            }
        }
    }

    public class IcsClarificationRequestResponsePsuedoRule : OnDemandValidationRuleBase<IIcsAdditionalInformationQuery>
    {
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
            get
            {
                return ValidationLevel.Error;
            }
        }

        public override string ErrorMessage
        {
            get
            {
                return string.Empty;
            }
        }

        public override bool DoValidation(IIcsAdditionalInformationQuery objectToValidate, IValidationContext context)
        {
            throw new System.NotImplementedException();
        }

        /// <summary>
        /// Validate
        /// </summary>
        /// <param name="objectToValidate">Object for which to apply against the validation rule.</param>
        /// <returns>A list of errors indicating why the validation failed.</returns>
        public override IEnumerable<IValidationError> Validate(
            object objectToValidate,
            IValidationContext context,
            Dictionary<string, object> ruleStateBag)
        {
            var query = objectToValidate as IIcsAdditionalInformationQuery;

            // This uses the same guard as the document rule, applied to Clarifications: a wrong
            // type or missing collection yields nothing.
            if (query == null || query.Clarifications == null)
            {
                yield break;
            }

            foreach (var clarification in query.Clarifications)
            {
                // Each clarification reports its own errors, receiving the shared context and
                // state bag in turn.
                foreach (var error in clarification.Validate(context, ruleStateBag))
                {
                    yield return error;
                }
            }
        }
    }

    public class IcsAmendmentResponseCodeMandatoryRule : OnDemandValidationRuleBase<IIcsAmendmentQuery>
    {
        /// <summary>
        /// DoValidation sets this field and ErrorMessage reads it, so it holds the reference of the
        /// last query that had additional-information entries.
        /// </summary>
        private string m_Reference;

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
            get
            {
                return ValidationLevel.Error;
            }
        }

        public override string ErrorMessage
        {
            get
            {
                // Before any reference is stored, string.Format writes the null field as empty
                // text, giving "Amendment:  - response required".
                return string.Format("Amendment: {0} - response required", m_Reference);
            }
        }

        public override bool DoValidation(IIcsAmendmentQuery objectToValidate, IValidationContext context)
        {
            // A null query or one with no additional-information entries passes without updating
            // m_Reference.
            if (objectToValidate == null || !objectToValidate.AdditionalInformation.Any())
            {
                return true;
            }

            m_Reference = objectToValidate.Reference;
            // The query fails when any entry has a null or empty ResponseCode. For example,
            // entries with codes "A", "" and "B" make Any return true, so the method returns
            // false.
            return !objectToValidate.AdditionalInformation.Any(
                additionalInformation => string.IsNullOrEmpty(additionalInformation.ResponseCode));
        }
    }

    public class IcsAmendmentRequestResponsePsuedoRule : OnDemandValidationRuleBase<IIcsAdditionalInformationQuery>
    {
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
            get
            {
                return ValidationLevel.Error;
            }
        }

        public override string ErrorMessage
        {
            get
            {
                return string.Empty;
            }
        }

        public override bool DoValidation(IIcsAdditionalInformationQuery objectToValidate, IValidationContext context)
        {
            throw new System.NotImplementedException();
        }

        /// <summary>
        /// Validate
        /// </summary>
        /// <param name="objectToValidate">Object for which to apply against the validation rule.</param>
        /// <returns>A list of errors indicating why the validation failed.</returns>
        public override IEnumerable<IValidationError> Validate(
            object objectToValidate,
            IValidationContext context,
            Dictionary<string, object> ruleStateBag)
        {
            var query = objectToValidate as IIcsAdditionalInformationQuery;

            // Amendments go through the same guard and walk, each amendment's own Validate
            // supplying the errors.
            if (query == null || query.Amendments == null)
            {
                yield break;
            }

            foreach (var document in query.Amendments)
            {
                foreach (var error in document.Validate(context, ruleStateBag))
                {
                    yield return error;
                }
            }
        }
    }
}
