/*
 * Describes a test's problem, its suggested fix and a link.
 */
using System;

namespace CYRETIX.Sequoia.Diagnostics
{
    public interface ITestErrorInfo
    {
        string Problem { get; }

        string SuggestedFix { get; }

        Uri SuggestedLink { get; }
    }
}
