namespace CYRETIX.Sequoia.Client.Interface.Services
{
    public enum PromptSendResult
    {
		Send = 900,
        DontSend = 901,
		Cancel = 902,
        Yes = Send, No = DontSend, SaveOnly = DontSend // the names 227's removal presenters read (written for the build)
    }
}
