/*
 * Runs extra validation for an offline import declaration view object. There is one check: a CPC
 * code of exactly seven characters must exist in the CPC lookup data. When the lookup finds no
 * match, the result is a warning carrying resource texts. Every other case produces no result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.Client.Customs.UK.Properties;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Common.Query;
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.Client.Customs.UK.OfflineImportEditor
{
    public class OliDeclarationCustomValidator : IOliDeclarationCustomValidator
    {
        private readonly ISequoiaEntityLookupService m_SequoiaEntityLookupService;

        public OliDeclarationCustomValidator(ISequoiaEntityLookupService sequoiaEntityLookupService)
        {
            m_SequoiaEntityLookupService = sequoiaEntityLookupService;
        }

        /// <summary>
        /// Iterator method, so the lookup only runs when the caller enumerates the results. It
        /// yields zero or one failure.
        /// </summary>
        public IEnumerable<FailedValidationResult> DoCustomValidation(OliDeclarationViewObject viewObject)
        {
            var cpcCodeIsNotValidResult = ValidateCpcCodeIsValid(viewObject);
            if (cpcCodeIsNotValidResult != null)
                yield return cpcCodeIsNotValidResult;
        }

        private FailedValidationResult ValidateCpcCodeIsValid(OliDeclarationViewObject viewObject)
        {
            // Empty codes and codes that are not exactly seven characters long are passed over
            // here and produce no warning from this validator.
            if (string.IsNullOrEmpty(viewObject.CpcCode))
                return null;
            if (viewObject.CpcCode.Length != 7)
                return null;
            // Single quotes are doubled before the code goes into the query literal, so a value
            // like A'B becomes 'A''B' inside the [Code] filter.
            var query = new SequoiaQuery(string.Format("[Code] = '{0}'", viewObject.CpcCode.Replace("'", "''")));
            // Any matching ICpcCodeLookup entry counts as valid.
            if (m_SequoiaEntityLookupService.Lookup(typeof(ICpcCodeLookup), query).Any())
                return null;
            // Marked as a Warning, not an error.
            var result = new FailedValidationResult
                         {
                             ErrorMessage = Resources.OliDeclarationCustomValidatorCpcNotValidMessage,
                             ErrorType = FailedValidationType.Warning,
                             RuleName = Resources.OliDeclarationCustomValidatorCpcNotValidRuleName
                         };
            return result;
        }
    }
}
