/*
 * Adds a case-insensitive substring search over a sequence of ErrorResponse items.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Common;
using CYRETIX.Sequoia.Api.Contracts.DataContracts.Response;

namespace CYRETIX.Sequoia.Api.IntermediaryService.Common.ServiceCommunication
{
    public static class ErrorResponseExtensionMethods
    {
        public static bool ContainsError(
            this IEnumerable<ErrorResponse> errors,
            string errorMessageToMatch)
        {
            // Checks each error's own message first, then its nested Errors, and returns true on
            // the first hit; an empty sequence returns false.
            foreach (var error in errors)
            {
                if (error.ErrorMessage.Contains(errorMessageToMatch, StringComparison.InvariantCultureIgnoreCase))
                {
                    return true;
                }
                if (error.Errors.Any(x => x.Contains(errorMessageToMatch, StringComparison.InvariantCultureIgnoreCase)))
                {
                    return true;
                }
            }
            return false;
        }
    }
}
