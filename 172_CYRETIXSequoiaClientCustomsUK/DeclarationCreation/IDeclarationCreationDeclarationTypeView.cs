using System.Collections.Generic;
using System.Windows.Forms;
using CYRETIX.Sequoia.Client.Interface.Declaration;

namespace CYRETIX.Sequoia.Client.Customs.UK.DeclarationCreation
{
    /// <summary>
    /// Defines behaviour for a view that controls a tree view which allows the user to choose from a declaration type
    /// </summary>
    public interface IDeclarationCreationDeclarationTypeView 
    {
        /// <summary>
        /// Populates the view with the available declaration types
        /// </summary>
        /// <param name="availableDeclarations">The declartion types to display</param>
        void SetAvailableDeclarations(IList<IDeclarationCreationInfo> availableDeclarations);

        /// <summary>
        /// Gets/sets the presenter for this view
        /// </summary>
        IDeclarationCreationDeclarationTypePresenter Presenter { get; set; }

        /// <summary>
        /// Determine if a node is selected
        /// </summary>
        bool IsNodeSelected();

        /// <summary>
        /// Returns the declaration that has been selected
        /// </summary>
        /// <returns></returns>
        object GetSelectedNodeData();
    }
}
