namespace CYRETIX.Sequoia.Client.Infrastructure.Devforce.Enums
{
    /// <summary>
    /// enum to specify if button is to be show or hide
    /// </summary>
    public enum ToggleAddToCrmEnum
    {
        Show,
        Hide
    }
}
