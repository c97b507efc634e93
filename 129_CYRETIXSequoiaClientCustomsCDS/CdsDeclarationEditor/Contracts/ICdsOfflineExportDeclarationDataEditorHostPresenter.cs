namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.Contracts
{
    using Interface.Views;

    using Composite.WinForms.Events;

    public interface ICdsOfflineExportDeclarationDataEditorHostPresenter : IBaseAsynchronousDataViewPresenter
    {
        void Create(string movementReferenceNumber);
        
        void Open(string movementReferenceNumber);

        /// <summary>
        /// Gets a reference to the Save Declaration Command.
        /// The command is used to initiate an offline export declaration save.
        /// </summary>
        ICommand SaveCommand { get; }

        /// <summary>
        /// Gets a reference to the Delete Declaration Command.
        /// The command is used to initiate an offline export declaration delete.
        /// </summary>
        ICommand DeleteCommand { get; }

        /// <summary>
        /// Gets a reference to the Show Declaration Data Elements Command.
        /// The command is used to initiate the showing of a list of Declaration Data Elements.
        /// </summary>
        ICommand ShowDeclarationDataElementsCommand { get; }

        /// <summary>
        /// Gets a reference to the ImportWorksheetIntoDeclarationCommand.
        /// Initiates the import of a worksheet into a offline export declaration
        /// </summary>
        ICommand ImportWorksheetIntoDeclarationCommand { get; }

        /// <summary>
        /// Gets a reference to the ViewTransitionalDataCommand .
        /// The command is used to initiate the opening of the transitional data viewer
        /// </summary>
        ICommand ViewTransitionalDataCommand { get; }

        /// <summary>
        /// Gets a reference to the KeyCombinationPressed command.
        /// The command is used to detect if  a key combination was pressed.
        /// This command is used to trigger the copying of declaration data elements from the previous page
        /// </summary>
        ICommand KeyCombinationPressedCommand { get; }

        ICdsOfflineExportDeclarationDataEditorHostView View { get; }

        /// <summary>
        /// Gets or sets a reference to the ValidateCommand declaration.
        /// This command is used to initiate an offline export declaration validation.
        /// </summary>
        ICommand ValidateCommand { get; set; }

        /// <summary>
        /// Gets or sets a reference to the ValidateDeclarationCommand used to validate offline exportdeclaration
        /// </summary>
        ICommand ValidateDeclarationCommand { get; set; }

        /// <summary>
        /// Gets or sets a reference to the ToggleLabelsCommand
        /// </summary>
        ICommand ToggleLabelsCommand { get; set; }

        void HostClosing(ref bool cancel);

        void HostClosed();
    }
}
