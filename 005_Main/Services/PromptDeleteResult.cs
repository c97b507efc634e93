namespace CYRETIX.Sequoia.Client.Interface.Services
{
    public enum PromptDeleteResult
    {
        Delete = 905,
        DontDelete = 906,
        Yes = Delete, // the name the client core's additional list dialog reads (written for the build)
        Confirmed = Delete, Cancelled = DontDelete, No = DontDelete, // the names the CTC client module reads (written for the build)
        Cancel = DontDelete // the name the UK customs module's OLE editor reads (written for the build)
    }
}
