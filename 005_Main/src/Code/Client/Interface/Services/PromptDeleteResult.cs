namespace CYRETIX.Sequoia.Client.Interface.Services
{
    public enum PromptDeleteResult
    {
        Delete = 905,
        DontDelete = 906
    }
}
