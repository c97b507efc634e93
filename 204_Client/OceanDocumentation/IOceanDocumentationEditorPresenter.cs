using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Common.Domain.Enum;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Transportation.OceanDocumentation
{
    /// <summary>
    /// The interface defining the OceanDocumentationEditor presenter
    /// </summary>
    /// <remarks>
    /// CYRETIX.Sequoia.Client.Transportation.OceanDocumentation.OceanDocumentationEditorPresenter provides the
    /// concrete implementation.
    /// </remarks>
    public interface IOceanDocumentationEditorPresenter : IBaseAsynchronousDataViewPresenter
    {
        /// <summary>
        /// Opens the editor with the specified parent entity
        /// </summary>
        /// <param name="parent">The parent entity identifier</param>
        /// <param name="documentType">The ocean document type to present, 
        /// either the standard shipping note, bill of lading, or bill of lading instructions</param>
        void Open(IEntityIdentifier parent, OceanDocumentType documentType);

        /// <summary>
        /// Handles host closing events
        /// </summary>
        /// <param name="cancel">Indicates if the closing should be canceled</param>
        void HostClosing(ref bool cancel);

        /// <summary>
        /// Handles host closed events
        /// </summary>
        void HostClosed();

        /// <summary>
        /// The view interface for this presenter
        /// </summary>
        IOceanDocumentationEditorView View { get; }

        /// <summary>
        /// Gets the print house bill of lading command
        /// </summary>
        ICommand PrintHouseBillOfLadingCommand { get; }

        /// <summary>
        /// Gets the print bill of lading instructions command
        /// </summary>
        ICommand PrintBillOfLadingInstructionsCommand { get; }

        /// <summary>
        /// Gets the print standard shipping note command
        /// </summary>
        ICommand PrintStandardShippingNoteCommand { get; }

        /// <summary>
        /// Gets the generate house bill of lading command
        /// </summary>
        ICommand GenerateHouseBillOfLadingCommand { get; }

        /// <summary>
        /// Gets the generate bill of lading instructions command
        /// </summary>
        ICommand GenerateBillOfLadingInstructionsCommand { get; }

        /// <summary>
        /// Gets the generate standard shipping note command
        /// </summary>
        ICommand GenerateStandardShippingNoteCommand { get; }

        /// <summary>
        /// Gets the delete command.
        /// </summary>
        /// <value>The delete command.</value>
        ICommand DeleteCommand { get; }

        /// <summary>
        /// Gets the save command.
        /// </summary>
        /// <value>The save command.</value>
        ICommand SaveCommand { get; }

        /// <summary>
        /// Provides access to the view object that is bound by the OceanDocumentationEditorView
        /// via the UpdateEntityBinder to the respective detail property
        /// </summary>
        object ViewObject { get; }

        /// <summary>
        /// Gets or sets the command from which to add dimensions to the shipping marks textbox
        /// </summary>
        ICommand AddDimensionsToShippingMarksCommand { get; set; }
    }
}
