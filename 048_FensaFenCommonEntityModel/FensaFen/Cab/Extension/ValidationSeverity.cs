namespace FensaFen.Cab.Extension
{
    /// <summary>
    /// Represents the severity of a notification that is reported
    /// to a user.
    /// </summary>
    public enum ValidationSeverity
    {
        /// <summary>
        /// An error.
        /// </summary>
        Error,
        /// <summary>
        /// A warning; not an error.
        /// </summary>
        Warning,
        /// <summary>
        /// A simple information notification.
        /// </summary>
        Info,
        /// <summary>
        /// Not applicable; for use with
        /// results where a validation result is not
        /// reported.
        /// </summary>
        NA,

    }
   
}
