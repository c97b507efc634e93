namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.DeclarationControls.OfflineExportMessageLogViewerEditor
{
    /// <summary>
    /// Provides an enum to indicate the the message type (in/out messages)
    /// </summary>
    public enum OfflineExportMessageTypeEnum
    {
        /// <summary>
        /// Indicates the offline export message type is a request
        /// </summary>
        Request,

        /// <summary>
        /// Indicates the offline export message type is a response
        /// </summary>
        Response,
        Inbound = Response, Outbound = Request // the names the message log viewer gives a response received and a query submitted (written for the build)
    }
}
