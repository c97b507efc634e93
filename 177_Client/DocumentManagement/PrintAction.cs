namespace CYRETIX.Sequoia.Client.Infrastructure.DocumentManagement
{
    public enum PrintAction
    {
        None,
        Print,
        Preview,
        Open = Preview, PrintDialog = Print, // the names the UK customs module passes (written for the build)
        OpenForView = Preview // the name the CDS client module passes (written for the build)
    }
}
