namespace CYRETIX.Sequoia.Common.Domain.Validation
{
    /// <summary>
    /// This enum defines the different types of validation that a validation rule can check for.
    /// </summary>
    public enum ValidationType
    {
        /// <summary>
        /// Used to indicate validation while an object is being edited.
        /// </summary>
        Edit,

        /// <summary>
        /// This means that it is an attempt to send the object either to a designated data store or to a shipper.
        /// </summary>
        Send,

        /// <summary>
        /// This is most often meant to indicate instances when an object is being committed to the database.
        /// </summary>
        Commit,

        Save = Commit, // the name the export client module reads (written for the build)
        Business = Commit // the name the UK customs client module reads (written for the build)
    }
}
