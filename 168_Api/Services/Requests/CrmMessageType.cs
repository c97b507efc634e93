namespace CYRETIX.Sequoia.Api.Services.Requests
{
    /// <summary>
    /// Types for declaration and goods item populators within bulk CRM messages
    /// </summary>
    internal enum DeclarationCategory
    {
        Import,
        Export,
        Fsd
    }
}
