namespace CYRETIX.Sequoia.Client.Interface.Views
{
    /// <summary>
    /// The edit mode with respect to data entry layer.
    /// </summary>
    public enum EditMode
    {
        /// <summary>
        /// No update are possible.
        /// </summary>
        ReadOnly,
        /// <summary>
        /// Update are allowed and should be reflected.
        /// </summary>
        Edit,
        // written for the build: the names the customs warehousing client module reads (a record being created, and read-only)
        New,
        Add = New, Created = New,
        Read = ReadOnly, ViewOnly = ReadOnly, None = ReadOnly,
        Update = Edit, Readonly = ReadOnly // the names the CDS client module reads (written for the build)
    }
}
