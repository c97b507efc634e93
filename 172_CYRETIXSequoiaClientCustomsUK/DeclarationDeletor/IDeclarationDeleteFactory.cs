using System.Windows.Forms;

namespace CYRETIX.Sequoia.Client.Customs.UK.DeclarationDeletor
{
    /// <summary>
    /// Handles creation of a declaration deletion helper. Supports the receipt of a collection of
    /// selected objects meaning passing in a list of declarations to delete etc. Can handle translating from the control
    /// the source of the objects might have. Would be used to support a user selecting a list of declarations in a find page
    /// and hitting delete
    /// </summary>
    public interface IDeclarationDeleteFactory
    {
        /// <summary>
        /// Returns a deletor for the supplied parameter
        /// </summary>
        /// <param name="parameter"></param>
        /// <returns></returns>
        IDeclarationDeletor GetDeclarationDeletor(object parameter);
    }
}
