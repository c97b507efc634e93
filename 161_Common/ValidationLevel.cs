namespace CYRETIX.Sequoia.Common.Domain.Validation
{
    /// <summary>
    /// This enum defines the different types of validation error that can occur with a validation rule.
    /// </summary>
    public enum ValidationLevel
    {
        Info, //info level messages
        Warn, //warn level messages
        Error, //error messages
        System, //system level error message.
        AllRules = Error, // the name the export client module reads (written for the build)
        Warning = Warn, ErrorsOnly = Error // the names the UK customs client module reads (written for the build)
    }
}
