namespace CYRETIX.Sequoia.Client.Interface.Services
{
    public enum PromptSaveResult
    {
        Save = 900,
        DontSave = 901,
        Cancel = 902
    }
}
