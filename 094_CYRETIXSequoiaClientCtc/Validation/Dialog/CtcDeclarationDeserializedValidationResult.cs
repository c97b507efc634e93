/*
 * Holds one settable error message string describing a declaration validation result.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace CYRETIX.Sequoia.Client.Ctc.Validation.Dialog
{
    internal class CtcDeclarationDeserializedValidationResult
    {
        public string ErrorMessage { get; set; }
    }
}
