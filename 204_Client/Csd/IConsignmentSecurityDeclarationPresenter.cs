using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Client.Transportation.Events;
using CYRETIX.Sequoia.BusinessObjectModel;

namespace CYRETIX.Sequoia.Client.Transportation.Csd
{
    /// <summary>
    /// Interface which defines a presenter type for the <see cref="ConsignmentSecurityDeclarationView"/>, for a Consignment Security Declaration object.
    /// </summary>
    public interface IConsignmentSecurityDeclarationPresenter : IBaseAsynchronousDataViewPresenter
    {
        /// <summary>
        /// The view object representing a Consignment Security Declaration
        /// </summary>
        object ViewObject { get; }

        /// <summary>
        /// The <see cref="ConsignmentSecurityDeclarationView"/> instance for this presenter.
        /// </summary>
        IConsignmentSecurityDeclarationView View { get; }

        /// <summary>
        /// Gets the save command.
        /// </summary>
        /// <value>The save command.</value>
        ICommand SaveCommand { get; }

        /// <summary>
        /// Gets the delete command.
        /// </summary>
        /// <value>The delete command.</value>
        ICommand DeleteCommand { get; }

        /// <summary>
        /// The print command
        /// </summary>
        ICommand PrintCommand { get; }

        /// <summary>
        /// The generate PDF command
        /// </summary>
        ICommand GeneratePdfCommand { get; set; }

        /// <summary>
        /// Gets the clear received from regulated agent command.
        /// </summary>
        /// <value>The clear received from regulated agent command.</value>
        ICommand ClearReceivedFromRegulatedAgentCommand { get; }

        /// <summary>
        /// Gets the clear exception command.
        /// </summary>
        /// <value>The clear exception command.</value>
        ICommand ClearExceptionCommand { get; }

        /// <summary>
        /// Command for looking up an Origin
        /// </summary>
        ICommand LookupOriginCommand { get; }

        /// <summary>
        /// Command for looking up a Destination
        /// </summary>
        ICommand LookupDestinationCommand { get; set; }

        /// <summary>
        /// Command for looking up a first transfer point
        /// </summary>
        ICommand LookupFirstTransferPointCommand { get; set; }

        /// <summary>
        /// Command for looking up a second transfer point
        /// </summary>
        ICommand LookupSecondTransferPointCommand { get; set; }

        /// <summary>
        /// Open the presenter with the supplied parent domain object
        /// The parent is needed to get access to the airway bill number
        /// when loading an existing Consignment Security Declaration
        /// </summary>
        /// <param name="parent">The parent domain object</param>
        void Open(IEntityIdentifier parent);

        /// <summary>
        /// Handles the host closing event.
        /// </summary>
        /// <param name="cancel">A return value indicating whether the host will close.</param>
        void HostClosing(ref bool cancel);

        /// <summary>
        /// Handles the host closed event.
        /// </summary>
        void HostClosed();
    }
}
