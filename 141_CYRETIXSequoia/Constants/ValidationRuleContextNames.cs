namespace CYRETIX.Sequoia.Client.Ics.Constants
{
    /// <summary>
    /// The names used to define the validation rule contexts, these should appear as attributes in the validation rules xml file
    /// </summary>
    public class ValidationRuleContextNames
    {
        #region Internal Constants

        /// <summary>
        /// The validation rule context name used to bind to a rule that indicates the rule will check all rules that have
        /// this context attribute upon inspection
        /// </summary>
        internal const string CreateIcsDeclaration = "Create";

        /// <summary>
        /// The validation rule context name used to bind to a rule that indicates the rule will check all rules that have
        /// this context attribute upon inspection
        /// </summary>
        internal const string SendIcsDeclaration = "Send";

        /// <summary>
        /// The validation rule context name used to bind to a rule that indicates the rule will check all rules that have
        /// this context attribute upon inspection
        /// </summary>
        internal const string AmendIcsDeclaration = "Amend";

        #endregion
    }
}
