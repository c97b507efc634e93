namespace CYRETIX.Sequoia.Client.Interface.Services
{
    public enum PromptSaveResult
    {
        Save = 900,
        DontSave = 901,
        Cancel = 902,
        // the names the client core's additional list dialog reads (written for the build)
        Yes = Save,
        No = DontSave,
        Discard = DontSave, // the name the CTC client module reads (written for the build)
        Dont = DontSave, DoNotSave = DontSave, // the names the job module reads (written for the build)
        CancelClosing = Cancel // the name the CDS client module reads (written for the build)
    }
}
