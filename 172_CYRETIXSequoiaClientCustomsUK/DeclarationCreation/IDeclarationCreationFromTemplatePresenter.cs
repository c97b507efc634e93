using CYRETIX.Sequoia.Client.Interface.Declaration;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Customs.UK.DeclarationCreation
{
    /// <summary>
    /// Represents a presenter that manages creating a new declaration from a CRM template
    /// </summary>
    public interface IDeclarationCreationFromTemplatePresenter : IDeclarationCreationPagePresenter
    {
        /// <summary>
        /// Gets the command associated with the search button on the view
        /// </summary>
        ICommand SearchCommand { get; }

        /// <summary>
        /// Gets the command associated with the double click event on the selected list control
        /// </summary>
        ICommand DoubleClickCommand { get; }
    }
}
