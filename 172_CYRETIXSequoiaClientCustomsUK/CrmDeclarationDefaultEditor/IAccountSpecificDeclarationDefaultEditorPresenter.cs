using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Navigation;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Customs.UK.CrmDeclarationDefaultEditor
{
    /// <summary>
    /// Defines the behaviour of a presenter that bridges the view and model aspects
    /// of an account specific declaration default editor
    /// </summary>
    public interface IAccountSpecificDeclarationDefaultEditorPresenter : IAccountPagePresenter, IBaseAsynchronousDataViewPresenter
    {
        /// <summary>
        /// Gets the underlying view for this presenter
        /// </summary>
        IAccountSpecificDeclarationDefaultEditorView EditorView { get; }

        /// <summary>
        /// Gets the command associated with look up country button action
        /// </summary>
        ICommand LookupCountryCommand { get; }

        /// <summary>
        /// Gets the command associated with adding a branch reference
        /// </summary>
        ICommand AddBranchReferenceCommand { get; }

        /// <summary>
        /// Gets the command associated with deleting a branch reference
        /// </summary>
        ICommand DeleteBranchReferenceCommand { get; }

        /// <summary>
        /// Returns the command for warehouse site lookup
        /// </summary>
        ICommand LookupWarehousePremisesCommand { get; }

        /// <summary>
        /// Returns the command for default removal customer lookup
        /// </summary>
        ICommand LookupDefaultRemovalCustomerCommand { get; }

        /// <summary>
        /// Gets the command that changes the values of controls, as appropriate, when the user selects or deslects the cpbAuthorised checkbox
        /// </summary>
        ICommand CfspAuthorisedStateChangedCommand { get; set; }

        /// <summary>
        /// Gets the command that gets the Warehouse Sites.
        /// </summary>
        ICommand DownArrowCommand { get; }

        /// <summary>
        /// Gets the command that changes the values of controls, as appropriate, when the user selects or deselects the permittedToCreateFinalSupplementaryDeclarations checkbox.
        /// </summary>
        ICommand FinalSupplementaryDeclarationsStateChangedCommand { get; }

        /// <summary>
        /// Validates the supplied warehouse against those stored in the CYRETIX
        /// master ACE applicationsitedetails file.
        /// </summary>
        /// <param name="proposedWarehouse"></param>
        /// <returns>A value indicating if the warehouse was validated or not.</returns>
        bool ValidateWarehouse(string proposedWarehouse);
    }
}
