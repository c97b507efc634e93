namespace CYRETIX.Sequoia.Client.Infrastructure.DocumentManagement
{
    public enum PrintAction
    {
        None,
        Print,
        Preview
    }
}
