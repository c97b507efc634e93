using System;

namespace CYRETIX.Sequoia.Diagnostics
{
    /// <summary>
    /// When a diagnostic test runs; a runner picks the tests whose TestType holds all the flags of its filter
    /// </summary>
    [Flags]
    public enum TestType
    {
        PreInstall = 1,
        PostInstall = 2,
        PreTest = 4,
        RunOnActionType = 8,
        All = PreInstall | PostInstall | PreTest | RunOnActionType
    }
}
