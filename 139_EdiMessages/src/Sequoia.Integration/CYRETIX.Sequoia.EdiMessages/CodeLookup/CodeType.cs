namespace CYRETIX.Sequoia.EdiMessages.CodeLookup
{
    /// <summary>
    /// Types of code table.
    /// </summary>
    public enum CodeType
    {
        /// <summary>
        /// None.
        /// </summary>
        None,

        /// <summary>
        /// Import.
        /// </summary>
        Import,

        /// <summary>
        /// Export.
        /// </summary>
        Export,

        /// <summary>
        /// Shed.
        /// </summary>
        Shed,

        /// <summary>
        /// Carrier.
        /// </summary>
        Carrier,

        /// <summary>
        /// Customs.
        /// </summary>
        Customs,

        /// <summary>
        /// Ccsuk.
        /// </summary>
        Ccsuk,

        /// <summary>
        /// Cns.
        /// </summary>
        Cns,

        /// <summary>
        /// Mcp.
        /// </summary>
        Mcp,

        /// <summary>
        /// Dep.
        /// </summary>
        Dep,

        /// <summary>
        /// Fallback.
        /// </summary>
        Fallback,

        /// <summary>
        /// Ncts.
        /// </summary>
        Ncts,

        /// <summary>
        /// NctsCustoms.
        /// </summary>
        NctsCustoms,

        /// <summary>
        /// Drabenix.
        /// </summary>
        Drabenix,

        /// <summary>
        /// Warehouse right of access (the agent a CCS-UK FSN is addressed to; written for the build, the CCS-UK MPE (209) reads it).
        /// </summary>
        WarehouseRightAccess
    }
}
