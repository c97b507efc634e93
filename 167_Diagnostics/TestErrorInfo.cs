/*
 * A settable ITestErrorInfo that a test fills in to explain a failure or warning.
 */
using System;

namespace CYRETIX.Sequoia.Diagnostics
{
    public class TestErrorInfo : ITestErrorInfo
    {
        public string Problem { get; set; }

        public string SuggestedFix { get; set; }

        public Uri SuggestedLink { get; set; }
    }
}
