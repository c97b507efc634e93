namespace CYRETIX.Sequoia.Client.Interface.Services
{
    public enum PromptSendResult
    {
		Send = 900,
        DontSend = 901,
		Cancel = 902
    }
}
