using CYRETIX.Sequoia.Client.Interface.Declaration;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Customs.UK.DeclarationCreation
{
    /// <summary>
    /// Represents a presenter that manages choosing a declartion type
    /// </summary>
    public interface IDeclarationCreationDeclarationTypePresenter : IDeclarationCreationPagePresenter
    {
        /// <summary>
        /// Gets or sets the command associated with creating a new declaration
        /// </summary>
        ICommand CreateNewBlankDeclarationCommand { get; set; }
    }
}
