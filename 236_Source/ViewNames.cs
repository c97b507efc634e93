namespace CYRETIX.Sequoia.Client.Crm
{
    /// <summary>
    /// ViewName .
    /// </summary>
    internal class ViewNames
    {
        /// <summary>
        /// The Crm account editor view Uri
        /// </summary>
        internal const string AccountEditorView = "view://accountEditor/";
    }
}
