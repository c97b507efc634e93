namespace CYRETIX.Sequoia.Common.Domain.Validation
{
    /// <summary>
    /// This enum states whether our goal for a given validation is to make sure that our current object is up to a certain standard, or whether we want to see exactly how far along our object has come.
    /// </summary>
    /// <example>
    /// If we are running validation on an object and our <see cref="ValidationLevel" /> is <see cref="ValidationLevel.Warn" />,
    ///   this indicates that we would like to see errors of all levels (<see cref="ValidationLevel.Info" />,<see cref="ValidationLevel.Warn" />,<see cref="ValidationLevel.Error" />,<see cref="ValidationLevel.System" />)
    ///   while our <see cref="ValidationMode" /> is <see cref="ValidationMode.UpToSpecifiedLevel" />.  Changing our validation mode to <see cref="ValidationMode.OnlyAtSpecifiedLevel" /> means we intend to only receive errors at the <see cref="ValidationLevel.Warn" /> level.
    /// </example>
    public enum ValidationMode
    {
        UpToSpecifiedLevel,
        OnlyAtSpecifiedLevel,
        All = UpToSpecifiedLevel, // the name the export client module reads (written for the build)
        Full = UpToSpecifiedLevel, Immediate = UpToSpecifiedLevel // the names the UK customs client module reads (written for the build)
    }
}
