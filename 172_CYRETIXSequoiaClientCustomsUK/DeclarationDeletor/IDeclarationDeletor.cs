using System.Windows.Forms;

namespace CYRETIX.Sequoia.Client.Customs.UK.DeclarationDeletor
{
    /// <summary>
    /// Handles the request, confirmation and deletion of the specified list of declarations.
    /// </summary>
    public interface IDeclarationDeletor
    {
        string[] DeclarationTypes { get; }
        bool ImportEntities { get; set; }
        bool Delete(object objectToDelete, params object[] extraInfo);
    }
}
