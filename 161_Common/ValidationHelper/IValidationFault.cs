/*
 * Carries a list of validation error texts.
 */
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Common.Domain.Validation.ValidationHelper
{
    public interface IValidationFault
    {
        IList<string> ValidationErrors { get; set; }
    }
}
