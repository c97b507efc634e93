using System.Collections.Generic;

namespace CYRETIX.Sequoia.Common.Domain.Validation.ValidationHelper
{
    // the same interface as 161_Common's Validation/ValidationHelper/IValidationFault.cs, in the assembly its namespace names:
    // the service contracts' validation faults (185) implement it
    public interface IValidationFault
    {
        IList<string> ValidationErrors { get; set; }
    }
}
