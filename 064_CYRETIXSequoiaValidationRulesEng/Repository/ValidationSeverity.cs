namespace CYRETIX.Sequoia.ValidationRulesEngine.Repository
{
    public enum ValidationSeverity
    {
        Info,
        Warning,
        Error,
        Fatal,
        Mandatory, Fail = Error, // the names the CTC client module reads (written for the build)
        Information = Info, Critical = Fatal, EmbeddedError = Mandatory + 1 // the names the CDS client module's severity images read (written for the build)
    }
}
