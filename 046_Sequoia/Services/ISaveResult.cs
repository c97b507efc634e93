/*
 * Result of a save call: a saved flag plus any error messages.
 */
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Client.Core.Services
{
    public interface ISaveResult
    {
        bool Saved { get; }
        IEnumerable<string> ErrorMessages { get; }
    }
}
