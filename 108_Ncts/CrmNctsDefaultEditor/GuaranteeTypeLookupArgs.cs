namespace CYRETIX.Sequoia.Client.Ncts.CrmNctsDefaultEditor
{
    internal class GuaranteeTypeLookupArgs
    {
        /// <summary>
        /// Gets or sets the filter for the lookup
        /// </summary>
        internal string Filter { get; set; }
        /// <summary>
        /// Gets or sets whether the lookup is invoked manually
        /// </summary>
        internal bool IsManualInvoke { get; set; }
    }
}
