namespace CYRETIX.Sequoia.Client.Interface.Services
{
    /// <summary>
    /// Indicates whether a null argument is accepted.
    /// </summary>
    public enum NullArgument
    {
        /// <summary>
        /// A null argument is accepted.
        /// </summary>
        Allowed = 0,

        /// <summary>
        /// A null argument is not accepted.
        /// </summary>
        Disallowed = 1,

        DisallowNull = Disallowed, // the name the client core's event publication service passes (written for the build)
        NotAllowed = Disallowed, // the name the job module's event registrations pass (written for the build)
        Allow = Allowed, Disallow = Disallowed // the names the UK customs module's event registrations pass (written for the build)
    }
}
