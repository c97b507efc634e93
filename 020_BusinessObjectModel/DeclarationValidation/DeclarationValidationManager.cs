/*
 * Walks a declaration's object tree and runs the validation rules for each node, yielding one
 * failed result for every rule that returns false. ValidateDeclaration makes one rule cache and
 * one state bag and passes over the whole tree twice: first with Normal rules, then with Post
 * rules, so Post rules can read whatever the Normal pass left in the shared state.
 * ProcessHeaderValidationRules covers the header and its collections, then hands each item to
 * ProcessItemValidationRules, and both call DoValidation for single objects. Every method is a
 * lazy iterator, so no rule runs until the caller enumerates, and stopping early skips the
 * remaining rules.
 */
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel.DeclarationValidation
{
    public class DeclarationValidationManager
    {
        /// <summary>
        /// Run the specified validationType against a declaration (and all of its children).
        /// 
        /// A new DeclarationValidationRuleCache and ValidationStateBag is created for each call
        /// to this method.
        /// </summary>
        /// <param name="declarationToValidate">The declaration to check against.</param>
        /// <param name="validationType">The validation suite to use.</param>
        public IEnumerable<IFailedValidationResult> ValidateDeclaration(Declaration declarationToValidate, FailedValidationType validationType)
        {
            // These are created inside the iterator body, so each enumeration of the returned
            // sequence gets its own cache and state, not only each call.
            var cache = new DeclarationValidationRuleCache();
            var state = new ValidationStateBag();

            foreach (var result in ProcessHeaderValidationRules(declarationToValidate, validationType, cache, state, ValidationProcessType.Normal))
            {
                yield return result;
            }
            // The Post pass starts only after every Normal result has been consumed, and it reuses
            // the same cache and state objects.
            foreach (var result in ProcessHeaderValidationRules(declarationToValidate, validationType, cache, state, ValidationProcessType.Post))
            {
                yield return result;
            }
        }

        private static IEnumerable<IFailedValidationResult> ProcessHeaderValidationRules(Declaration declarationToValidate,
            FailedValidationType validationType, IDeclarationValidationRuleCache cache, IValidationStateBag state, ValidationProcessType processType)
        {
            // The header comes first, then its value buildup, and the order of yielded results
            // follows this traversal order.
            foreach (var result in DoValidation(declarationToValidate, declarationToValidate.SadHeader, validationType, state, cache, processType))
            {
                yield return result;
            }
            foreach (var result in DoValidation(declarationToValidate, declarationToValidate.SadHeader.ValueBuildup, validationType, state, cache, processType))
            {
                yield return result;
            }

            foreach (var aiStatement in declarationToValidate.SadHeader.AIStatements)
            {
                foreach (var result in DoValidation(declarationToValidate, aiStatement, validationType, state, cache, processType))
                {
                    yield return result;
                }
            }
            foreach (var document in declarationToValidate.SadHeader.Documents)
            {
                foreach (var result in DoValidation(declarationToValidate, document, validationType, state, cache, processType))
                {
                    yield return result;
                }
            }
            foreach (var itinerary in declarationToValidate.SadHeader.Itineraries)
            {
                foreach (var result in DoValidation(declarationToValidate, itinerary, validationType, state, cache, processType))
                {
                    yield return result;
                }
            }
            foreach (var seal in declarationToValidate.SadHeader.Seals)
            {
                foreach (var result in DoValidation(declarationToValidate, seal, validationType, state, cache, processType))
                {
                    yield return result;
                }
            }

            // Each item's whole subtree is validated before the next item starts, after all
            // header-level objects are done.
            foreach (var declarationItem in declarationToValidate.SadHeader.DeclarationItems)
            {
                foreach (var result in ProcessItemValidationRules(declarationToValidate, declarationItem, validationType, cache, state, processType))
                {
                    yield return result;
                }
            }
        }

        private static IEnumerable<IFailedValidationResult> ProcessItemValidationRules(Declaration declarationToValidate,
            DeclarationItem declarationItemToValidate, FailedValidationType validationType, IDeclarationValidationRuleCache cache,
            IValidationStateBag state, ValidationProcessType processType)
        {
            // The item itself is checked before its tax lines, AI statements, documents, previous
            // documents and packages, in that order.
            foreach (var result in DoValidation(declarationToValidate, declarationItemToValidate, validationType, state, cache, processType))
            {
                yield return result;
            }

            foreach (var taxLine in declarationItemToValidate.Taxlines)
            {
                foreach (var result in DoValidation(declarationToValidate, taxLine, validationType, state, cache, processType))
                {
                    yield return result;
                }
            }

            foreach (var aiStatement in declarationItemToValidate.AIStatements)
            {
                foreach (var result in DoValidation(declarationToValidate, aiStatement, validationType, state, cache, processType))
                {
                    yield return result;
                }
            }
            foreach (var document in declarationItemToValidate.Documents)
            {
                foreach (var result in DoValidation(declarationToValidate, document, validationType, state, cache, processType))
                {
                    yield return result;
                }
            }
            foreach (var prevDocument in declarationItemToValidate.PreviousDocuments)
            {
                foreach (var result in DoValidation(declarationToValidate, prevDocument, validationType, state, cache, processType))
                {
                    yield return result;
                }
            }
            foreach (var package in declarationItemToValidate.Packages)
            {
                foreach (var result in DoValidation(declarationToValidate, package, validationType, state, cache, processType))
                {
                    yield return result;
                }
            }
        }
        
        private static IEnumerable<IFailedValidationResult> DoValidation<TBusinessObject>(Declaration declarationToValidate,
            TBusinessObject objectToValidate, FailedValidationType validationType, IValidationStateBag state, IDeclarationValidationRuleCache cache,
            ValidationProcessType processType) where TBusinessObject : CYRETIXBusinessObject
        {
            // TBusinessObject is inferred from the argument's compile-time type, so rules are
            // looked up by the declared collection or property type and not by the object's
            // runtime subclass. ToArray fixes the rule list before any rule executes.
            var validationRules = cache.GetValidationRules<TBusinessObject>(declarationToValidate, processType, validationType).ToArray();

            for (int i = 0; i < validationRules.Length; i++)
            {
                var validationRule = validationRules[i];
                // A rule that returns false produces exactly one failed result. For example, if
                // three rules come back and only the second fails, one result is yielded. That
                // result is yielded before the third rule runs.
                if (!validationRule.Execute(objectToValidate, state))
                {
                    yield return validationRule.MakeFailedValidationResult();
                }
            }
        }
    }
}
