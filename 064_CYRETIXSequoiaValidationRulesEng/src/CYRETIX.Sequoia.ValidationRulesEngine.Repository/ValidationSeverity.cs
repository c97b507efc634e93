namespace CYRETIX.Sequoia.ValidationRulesEngine.Repository
{
    public enum ValidationSeverity
    {
        Info,
        Warning,
        Error,
        Fatal
    }
}
